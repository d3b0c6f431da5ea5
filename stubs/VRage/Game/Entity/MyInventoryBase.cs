// Stand-in for the engine's inventory base: an entity component that raises the change event of inventories.
using System;
using VRage.Game.Components;

namespace VRage.Game.Entity
{
	public abstract class MyInventoryBase : MyEntityComponentBase
	{
		public event Action<MyInventoryBase> ContentsChanged;

		protected void RaiseContentsChanged()
		{
			ContentsChanged?.Invoke(this);
		}
	}
}
