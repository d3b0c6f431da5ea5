// Stand-in for the UI framework's service locator: services registered by type and asked for by type.
using System;
using System.Collections.Generic;

namespace EmptyKeys.UserInterface.Mvvm
{
	public class ServiceManager
	{
		public static readonly ServiceManager Instance = new ServiceManager();

		private readonly Dictionary<Type, object> m_services = new Dictionary<Type, object>();

		public void AddService<T>(T service)
		{
			m_services[typeof(T)] = service;
		}

		public T GetService<T>()
		{
			object service;
			return m_services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
		}
	}
}
