/*
 * Registers MyPirateAntennaDefinition, derived directly from MyDefinitionBase, for its object
 * builder and provides an activator that constructs new instances.
 */
using VRage.Data;
using VRage.FileSystem;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PirateAntennaDefinition))]
    public partial class MyPirateAntennaDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyPirateAntennaDefinition>
        {
            /// <summary>
            /// Gives code that holds only the non-generic IActivator a way to create this
            /// definition, returned typed as object.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyPirateAntennaDefinition();
            }

            MyPirateAntennaDefinition IActivator<MyPirateAntennaDefinition>.CreateInstance()
            {
                return new MyPirateAntennaDefinition();
            }
        }
    }
}
