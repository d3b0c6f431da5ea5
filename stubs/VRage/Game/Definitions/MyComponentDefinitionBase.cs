// Stand-in for the engine's base of entity-component definitions.
namespace VRage.Game.Definitions
{
	public class MyComponentDefinitionBase : MyDefinitionBase
	{
	}
}
