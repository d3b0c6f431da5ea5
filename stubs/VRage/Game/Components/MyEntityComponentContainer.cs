// Stand-in for the engine's entity component base and an entity's component container: components kept with the
// type they were added as, found by that type or by any type they are (interfaces too), and listed in the order added.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VRage.Game.Entity;

namespace VRage.Game.Components
{
	public abstract class MyEntityComponentBase : MyComponentBase
	{
		public MyEntity Entity { get; internal set; }
	}

	public class MyEntityComponentContainer : IEnumerable<MyComponentBase>
	{
		private readonly MyEntity m_entity;
		private readonly List<KeyValuePair<Type, object>> m_components = new List<KeyValuePair<Type, object>>();

		public MyEntityComponentContainer(MyEntity entity)
		{
			m_entity = entity;
		}

		public void Add<T>(T component)
		{
			m_components.Add(new KeyValuePair<Type, object>(typeof(T), component));
			if (component is MyEntityComponentBase entityComponent)
				entityComponent.Entity = m_entity;
		}

		public void Remove<T>(MyComponentBase component) where T : MyComponentBase
		{
			if (m_components.Remove(new KeyValuePair<Type, object>(typeof(T), component)))
			{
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
			component = m_components.Where(c => c.Key == typeof(T)).Concat(m_components).Select(c => c.Value).OfType<T>().FirstOrDefault();
			return component != null;
		}

		public IEnumerator<MyComponentBase> GetEnumerator()
		{
			return m_components.Select(c => c.Value).OfType<MyComponentBase>().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
