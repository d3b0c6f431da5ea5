// Stand-in for the engine's builders of toolbar items: what a saved toolbar slot holds.
using VRage.ObjectBuilders;

namespace VRage.Game
{
	public class MyObjectBuilder_ToolbarItem : MyObjectBuilder_Base
	{
	}

	public class MyObjectBuilder_ToolbarItemDefinition : MyObjectBuilder_ToolbarItem
	{
		public SerializableDefinitionId DefinitionId;
	}

	public class MyObjectBuilder_ToolbarItemSeed : MyObjectBuilder_ToolbarItemDefinition
	{
	}
}
