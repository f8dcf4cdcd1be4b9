/*
 * Converts a friend list asynchronously, then raises ConvertSuccessfull with a string-to-string
 * map or raises ConvertFail.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarlaTor.Social
{
	public interface ISocialIDConverter
	{
		event Action<Dictionary<string, string>> ConvertSuccessfull;
		event Action ConvertFail;
		void Convert(ISocialFriendData[] friendList);
	}
}
