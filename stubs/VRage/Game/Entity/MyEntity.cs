// Stand-in for the engine's entity: id, names, components, position, model and physics (no mesh, no simulation), closing.
using System;
using System.Reflection;
using VRage.Game.Components;
using VRage.Game.Models;
using VRage.ModAPI;
using VRage.ObjectBuilders;
using VRageMath;

namespace VRage.Game.Entity
{
	public class MyEntity : IMyEntity
	{
		private long m_entityId;

		public MyEntity()
		{
			Components = new MyEntityComponentContainer(this);
		}

		/// <summary>
		/// Setting the id registers the entity under it (per thread inside an entity creation block).
		/// </summary>
		public long EntityId
		{
			get { return m_entityId; }
			set
			{
				if (m_entityId == value)
					return;
				if (m_entityId != 0)
					MyEntityIdentifier.RemoveEntity(m_entityId, this);
				m_entityId = value;
				if (value != 0)
					MyEntityIdentifier.AddEntityWithId(this);
			}
		}

		public string Name { get; set; }

		public string DisplayName { get; set; }

		public bool Save { get; set; } = true;

		public bool SyncFlag { get; set; }

		public MyEntityComponentContainer Components { get; }

		public MyPositionComponentBase PositionComp { get; } = new MyPositionComponentBase();

		public MyRenderComponentBase Render { get; } = new MyRenderComponentBase();

		public MyPhysicsComponentBase Physics { get; set; }

		public MyModel ModelCollision { get; private set; }

		public MatrixD WorldMatrix
		{
			get { return PositionComp.WorldMatrixRef; }
			set { PositionComp.SetWorldMatrix(value); }
		}

		public bool InScene { get; private set; }

		public bool MarkedForClose { get; private set; }

		/// <summary>
		/// Takes the builder's id; without one the entity keeps its id or gets a new one.
		/// </summary>
		public virtual void Init(MyObjectBuilder_EntityBase objectBuilder)
		{
			if (objectBuilder != null && objectBuilder.EntityId != 0)
				EntityId = objectBuilder.EntityId;
			else if (EntityId == 0)
				EntityId = MyEntityIdentifier.AllocateId();
		}

		/// <summary>
		/// A builder of the type that the entity class is registered for, with the id, name and position.
		/// </summary>
		public virtual MyObjectBuilder_EntityBase GetObjectBuilder(bool copy = false)
		{
			var builder = (MyObjectBuilder_EntityBase)Activator.CreateInstance(GetType().GetCustomAttribute<MyEntityTypeAttribute>().ObjectBuilderType);
			builder.EntityId = EntityId;
			builder.Name = Name;
			builder.PositionAndOrientation = new MyPositionAndOrientation(WorldMatrix);
			return builder;
		}

		/// <summary>
		/// Nothing is drawn: only the collision model is kept.
		/// </summary>
		public void RefreshModels(string model, string modelCollision)
		{
			ModelCollision = MyModels.GetModelOnlyData(modelCollision);
		}

		public virtual void OnAddedToScene(object source)
		{
			InScene = true;
		}

		/// <summary>
		/// Closes at once: the entity leaves the scene and its id is free again.
		/// </summary>
		public void Close()
		{
			if (MarkedForClose)
				return;
			MarkedForClose = true;
			InScene = false;
			if (m_entityId != 0)
				MyEntityIdentifier.RemoveEntity(m_entityId, this);
		}
	}
}
