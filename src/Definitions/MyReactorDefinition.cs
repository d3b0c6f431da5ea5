/*
 * Maps MyObjectBuilder_ReactorDefinition to MyReactorDefinition, a fueled power producer
 * definition, with no postprocessor named and an activator that builds it.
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
    [MyDefinitionType(typeof(MyObjectBuilder_ReactorDefinition), null)]
    public partial class MyReactorDefinition : MyFueledPowerProducerDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyReactorDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyReactorDefinition();
            }

            /// <summary>
            /// Each call returns a new reactor definition with its exact type, so generic callers
            /// need no cast.
            /// </summary>
            MyReactorDefinition IActivator<MyReactorDefinition>.CreateInstance()
            {
                return new MyReactorDefinition();
            }
        }
    }
}
