using VRage.Game;

namespace Sandbox.Definitions
{
	/// <summary>
	/// Base of the blueprint definitions that blueprint classes group.
	/// </summary>
	public abstract class MyBlueprintDefinitionBase : MyDefinitionBase
	{
	}
}
