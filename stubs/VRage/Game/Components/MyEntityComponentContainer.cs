// Stand-in for the engine's component container of an entity: the components added to it, in order.
using System.Collections.ObjectModel;

namespace VRage.Game.Components
{
	public class MyEntityComponentContainer : Collection<MyComponentBase>
	{
	}
}
