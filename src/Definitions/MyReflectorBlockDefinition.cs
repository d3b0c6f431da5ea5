/*
 * Registers MyReflectorBlockDefinition, derived from MyLightingBlockDefinition, for its builder
 * type and adds an activator that creates new instances.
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
    [MyDefinitionType(typeof(MyObjectBuilder_ReflectorBlockDefinition))]
    public partial class MyReflectorBlockDefinition : MyLightingBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyReflectorBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyReflectorBlockDefinition();
            }

            /// <summary>
            /// Returns the reflector type directly, and both this method and the untyped one
            /// construct a separate object per call.
            /// </summary>
            MyReflectorBlockDefinition IActivator<MyReflectorBlockDefinition>.CreateInstance()
            {
                return new MyReflectorBlockDefinition();
            }
        }
    }
}
