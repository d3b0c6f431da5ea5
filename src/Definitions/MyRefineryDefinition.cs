/*
 * Binds MyRefineryDefinition, a subclass of MyProductionBlockDefinition, to its object builder
 * type and provides an activator for parameterless creation.
 */
#region Using

using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRageMath;
using VRage.Utils;
using Sandbox.Common.ObjectBuilders.Definitions;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_RefineryDefinition))]
    public partial class MyRefineryDefinition : MyProductionBlockDefinition
    {
        /// <summary>
        /// Constructs the refinery type itself, since the production block base's activator yields
        /// only MyProductionBlockDefinition.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyRefineryDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyRefineryDefinition();
            }

            MyRefineryDefinition IActivator<MyRefineryDefinition>.CreateInstance()
            {
                return new MyRefineryDefinition();
            }
        }
    }
}
