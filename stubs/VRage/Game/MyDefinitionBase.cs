// Stand-in for the engine's base of all definitions: the id and the common fields copied from the builder.
using System;

namespace VRage.Game
{
	public class MyDefinitionBase
	{
		public MyDefinitionId Id;
		public string DisplayNameText;
		public string DescriptionText;
		public string[] Icons;
		public bool Public = true;
		public bool Enabled = true;

		/// <summary>
		/// The context argument is ignored in this stub, while the game's definition keeps the mod
		/// context it is given.
		/// </summary>
		public void Init(MyObjectBuilder_DefinitionBase builder, object context)
		{
			Init(builder);
		}

		protected virtual void Init(MyObjectBuilder_DefinitionBase builder)
		{
			Id = builder.Id;
			DisplayNameText = builder.DisplayName;
			DescriptionText = builder.Description;
			Icons = builder.Icons;
			Public = builder.Public;
			Enabled = builder.Enabled;
		}

		public virtual MyObjectBuilder_DefinitionBase GetObjectBuilder()
		{
			var builder = (MyObjectBuilder_DefinitionBase)Activator.CreateInstance(Id.TypeId);
			builder.Id = Id;
			builder.DisplayName = DisplayNameText;
			builder.Description = DescriptionText;
			builder.Icons = Icons;
			builder.Public = Public;
			builder.Enabled = Enabled;
			return builder;
		}

		public override string ToString()
		{
			return Id.ToString();
		}
	}
}
