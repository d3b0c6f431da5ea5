/*
 * Binds MyProgrammableBlockDefinition, a functional block definition, to
 * MyObjectBuilder_ProgrammableBlockDefinition and supplies an activator for parameterless
 * construction.
 */
using VRage.Data;
using VRage.ObjectBuilders;
using VRageMath;
using VRage.Utils;
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ProgrammableBlockDefinition))]
    public partial class MyProgrammableBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Both interface methods return a newly constructed definition: the generic one spares
        /// callers a cast, and the untyped one serves code that holds only IActivator.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyProgrammableBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyProgrammableBlockDefinition();
            }

            MyProgrammableBlockDefinition IActivator<MyProgrammableBlockDefinition>.CreateInstance()
            {
                return new MyProgrammableBlockDefinition();
            }
        }
    }
}
