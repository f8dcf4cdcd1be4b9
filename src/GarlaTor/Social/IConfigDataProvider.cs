using System;

namespace GarlaTor.Social
{
	//should return a string based on the url of the config data
	public interface IConfigDataProvider
	{
		/// <summary>
		/// Returns nothing; the bool and string reach the caller only through callback.
		/// </summary>
		void GetRawConfigStringFromURL(String url, Action<bool, string> callback);
	}
}
