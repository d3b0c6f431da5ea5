using VRage.Game;

namespace Sandbox.Definitions
{
	/// <summary>
	/// Base of the ammunition definitions.
	/// </summary>
	public abstract class MyAmmoDefinition : MyDefinitionBase
	{
	}
}
