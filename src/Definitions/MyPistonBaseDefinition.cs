/*
 * Maps MyObjectBuilder_PistonBaseDefinition to MyPistonBaseDefinition, a sibling of the motor
 * stator definition under MyMechanicalConnectionBlockBaseDefinition, with an activator for new
 * instances.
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
    [MyDefinitionType(typeof(MyObjectBuilder_PistonBaseDefinition))]
    public partial class MyPistonBaseDefinition : MyMechanicalConnectionBlockBaseDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyPistonBaseDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPistonBaseDefinition();
            }

            /// <summary>
            /// Returns a new piston base definition with its exact type, so generic callers can use
            /// it without casting.
            /// </summary>
            MyPistonBaseDefinition IActivator<MyPistonBaseDefinition>.CreateInstance()
            {
                return new MyPistonBaseDefinition();
            }
        }
    }
}
