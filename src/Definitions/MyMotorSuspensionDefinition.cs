/*
 * Binds MyMotorSuspensionDefinition, a further subclass of MyMotorStatorDefinition, to its builder
 * type and exposes an activator for parameterless creation.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_MotorSuspensionDefinition))]
    public partial class MyMotorSuspensionDefinition : MyMotorStatorDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyMotorSuspensionDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyMotorSuspensionDefinition();
            }

            /// <summary>
            /// Returns the suspension type itself, so an object created here passes type checks for
            /// both MyMotorSuspensionDefinition and MyMotorStatorDefinition.
            /// </summary>
            MyMotorSuspensionDefinition IActivator<MyMotorSuspensionDefinition>.CreateInstance()
            {
                return new MyMotorSuspensionDefinition();
            }
        }
    }
}
