// Stand-in for the engine's entity component container: holds an entity's components and finds
// one by any type it has, interfaces included.
using System.Collections.Generic;

namespace VRage.Game.Components
{
	public class MyEntityComponentContainer
	{
		private readonly List<object> m_components = new List<object>();

		public void Add(object component)
		{
			m_components.Add(component);
		}

		public bool TryGet<T>(out T component)
		{
			foreach (object c in m_components)
			{
				if (c is T found)
				{
					component = found;
					return true;
				}
			}
			component = default(T);
			return false;
		}
	}
}
