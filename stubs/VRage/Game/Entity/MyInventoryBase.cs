// Stand-in for the engine's inventory base: the change event that inventories raise.
using System;

namespace VRage.Game.Entity
{
	public abstract class MyInventoryBase
	{
		public event Action<MyInventoryBase> ContentsChanged;

		protected void RaiseContentsChanged()
		{
			ContentsChanged?.Invoke(this);
		}
	}
}
