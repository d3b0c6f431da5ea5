// Stand-in for the engine's definition object builders: plain data classes that the data files deserialize into.
using System.Collections.Generic;
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.ObjectBuilders;
using VRageMath;

namespace ObjectBuilders.Definitions
{
	public class MyObjectBuilder_PackageDefinition : MyObjectBuilder_PhysicalItemDefinition { }
}
