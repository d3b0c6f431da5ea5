// Stand-in for the engine's component base classes and an entity's component container: components kept by the
// type they were added as, found by that type or by any type they are.
using System;
using System.Collections.Generic;
using System.Linq;
using VRage.Game.Entity;

namespace VRage.Game.Components
{
	public abstract class MyComponentBase
	{
	}

	public abstract class MyEntityComponentBase : MyComponentBase
	{
		public MyEntity Entity { get; internal set; }
	}

	public class MyEntityComponentContainer
	{
		private readonly MyEntity m_entity;
		private readonly Dictionary<Type, MyComponentBase> m_components = new Dictionary<Type, MyComponentBase>();

		public MyEntityComponentContainer(MyEntity entity)
		{
			m_entity = entity;
		}

		public void Add<T>(T component) where T : MyComponentBase
		{
			m_components[typeof(T)] = component;
			if (component is MyEntityComponentBase entityComponent)
				entityComponent.Entity = m_entity;
		}

		public void Remove<T>(MyComponentBase component) where T : MyComponentBase
		{
			MyComponentBase registered;
			if (m_components.TryGetValue(typeof(T), out registered) && registered == component)
			{
				m_components.Remove(typeof(T));
				if (component is MyEntityComponentBase entityComponent)
					entityComponent.Entity = null;
			}
		}

		public T Get<T>() where T : MyComponentBase
		{
			T component;
			TryGet(out component);
			return component;
		}

		public bool TryGet<T>(out T component)
		{
			MyComponentBase registered;
			if (m_components.TryGetValue(typeof(T), out registered) && registered is T exact)
			{
				component = exact;
				return true;
			}
			component = m_components.Values.OfType<T>().FirstOrDefault();
			return component != null;
		}
	}
}
