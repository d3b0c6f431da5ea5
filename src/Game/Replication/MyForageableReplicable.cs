/*
 * Replicates forageable entities to clients. Loading reads an entity object builder from the
 * stream and either reuses an entity already known by that id, taking it out of its sector proxy's
 * map, or creates and adds a new one. On client-side destruction, an entity that was or is being
 * foraged, or that has no sector, is closed; any other entity is handed back to its sector proxy
 * and stays open.
 */
using Sandbox.Engine.Multiplayer;
using Sandbox.Game.Entities;
using Sandbox.Game.WorldEnvironment.Modules;
using System;
using VRage.Library.Utils;
using VRage.Serialization;

namespace Sandbox.Game.Replication
{
	class MyForageableReplicable : MyEntityReplicableBaseEvent<MyForageableEntity>
    {
		protected override void OnDestroyClientInternal()
		{
			if (Instance == null)
			{
				return;
			}

			bool close = false;
			if (Instance.WasForaged || Instance.IsBeingForaged)
			{
				close = true;
			}
			else if(Instance.EnvironmentSector != null)
			{
				// If the sector has no forageable proxy module, nothing is registered and the
				// entity is left open.
				Instance.EnvironmentSector.GetModule<MyForageableEnvironmentProxy>()?.RegisterForageable(Instance);
			}
			else
			{
				close = true;
			}

			if(close)
			{
				Instance.Close();
			}
		}
		protected override void OnLoad(VRage.Library.Collections.BitStream stream, Action<MyForageableEntity> loadingDoneHandler)
		{
			VRage.ObjectBuilders.MyObjectBuilder_EntityBase objectBuilder = VRage.Serialization.MySerializer.CreateAndRead<VRage.ObjectBuilders.MyObjectBuilder_EntityBase>(stream, VRage.ObjectBuilders.Private.MyObjectBuilderSerializer.Dynamic);
			MyForageableEntity entity;
			if (MyEntities.TryGetEntityById(objectBuilder.EntityId, out entity))
			{
				if(entity.EnvironmentSector != null)
				{
					entity.EnvironmentSector.GetModule<MyForageableEnvironmentProxy>()?.UnregisterForageable(entity);
				}
			}
			else
			{
				entity = (MyForageableEntity)MyEntities.CreateFromObjectBuilder(objectBuilder, true);
				if (entity != null)
				{
					MyEntities.Add(entity, true);
				}
			}
			// The handler receives null when creation from the object builder returned null.
			loadingDoneHandler(entity);
		}
	}
}
