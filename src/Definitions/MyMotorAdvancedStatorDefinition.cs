/*
 * Pairs MyMotorAdvancedStatorDefinition, which extends MyMotorStatorDefinition, with its own
 * object builder type and an activator that creates new instances.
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
    [MyDefinitionType(typeof(MyObjectBuilder_MotorAdvancedStatorDefinition))]
    public partial class MyMotorAdvancedStatorDefinition : MyMotorStatorDefinition
    {
        /// <summary>
        /// Needed separately from the base class's activator, since that one constructs only
        /// MyMotorStatorDefinition and would lose the derived type.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyMotorAdvancedStatorDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyMotorAdvancedStatorDefinition();
            }

            MyMotorAdvancedStatorDefinition IActivator<MyMotorAdvancedStatorDefinition>.CreateInstance()
            {
                return new MyMotorAdvancedStatorDefinition();
            }
        }
    }
}
