/*
 * Maps MyObjectBuilder_MotorStatorDefinition to MyMotorStatorDefinition, a mechanical connection
 * block definition from which the advanced stator and suspension definitions derive.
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
    [MyDefinitionType(typeof(MyObjectBuilder_MotorStatorDefinition))]
    public partial class MyMotorStatorDefinition : MyMechanicalConnectionBlockBaseDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyMotorStatorDefinition>
        {
            /// <summary>
            /// Creates a new instance per call and caches nothing, so callers can populate each
            /// result independently of the others.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyMotorStatorDefinition();
            }

            MyMotorStatorDefinition IActivator<MyMotorStatorDefinition>.CreateInstance()
            {
                return new MyMotorStatorDefinition();
            }
        }
    }
}
