// Stand-in for the game's entity replicable base: replication loads it from a stream and destroys it on the client
// through the hooks that a replicable overrides; the loaded entity is its instance.
using System;
using VRage.Game.Entity;
using VRage.Library.Collections;

namespace Sandbox.Game.Replication
{
	public interface IMyReplicable
	{
		void OnLoad(BitStream stream, Action<bool> loadingDoneHandler);

		void OnDestroyClient();
	}

	public abstract class MyEntityReplicableBaseEvent<T> : IMyReplicable where T : MyEntity
	{
		public T Instance { get; private set; }

		void IMyReplicable.OnLoad(BitStream stream, Action<bool> loadingDoneHandler)
		{
			OnLoad(stream, instance =>
			{
				Instance = instance;
				loadingDoneHandler(instance != null);
			});
		}

		void IMyReplicable.OnDestroyClient()
		{
			OnDestroyClientInternal();
		}

		protected abstract void OnLoad(BitStream stream, Action<T> loadingDoneHandler);

		protected virtual void OnDestroyClientInternal()
		{
		}
	}
}
