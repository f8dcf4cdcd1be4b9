using System;
using System.Collections.Generic;

namespace GarlaTor.Core
{
	/// <summary>
	/// Service locator: each service is registered and found by its type and a name, such as
	/// "default". Registering null under a name takes the service away.
	/// </summary>
	public static class Services
	{
		private static readonly Dictionary<(Type, string), object> services = new Dictionary<(Type, string), object>();

		public static void Register<T>(string name, T service) where T : class
		{
			services[(typeof(T), name)] = service;
		}

		public static T Get<T>(string name) where T : class
		{
			object service;
			return services.TryGetValue((typeof(T), name), out service) ? service as T : null;
		}
	}
}
