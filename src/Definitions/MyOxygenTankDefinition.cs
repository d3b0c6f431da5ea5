/*
 * Associates MyOxygenTankDefinition, a subclass of the gas tank definition, with its builder type
 * and supplies an activator that builds new instances.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRageMath;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_OxygenTankDefinition))]
    public partial class MyOxygenTankDefinition : MyGasTankDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyOxygenTankDefinition>
        {
            /// <summary>
            /// Returns a new tank definition typed as object, for code that holds only the
            /// non-generic interface.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyOxygenTankDefinition();
            }

            MyOxygenTankDefinition IActivator<MyOxygenTankDefinition>.CreateInstance()
            {
                return new MyOxygenTankDefinition();
            }
        }
    }
}
