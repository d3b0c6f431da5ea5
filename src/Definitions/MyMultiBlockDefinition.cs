/*
 * Declares MyMultiBlockDefinition directly on MyDefinitionBase and ties it to its builder type,
 * passing null where some definitions name a postprocessor type.
 */
#region Using

using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRageMath;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_MultiBlockDefinition), null)]
    public partial class MyMultiBlockDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyMultiBlockDefinition>
        {
            /// <summary>
            /// Produces a new instance typed as object, for callers that hold only the non-generic
            /// IActivator.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyMultiBlockDefinition();
            }

            MyMultiBlockDefinition IActivator<MyMultiBlockDefinition>.CreateInstance()
            {
                return new MyMultiBlockDefinition();
            }
        }
    }
}
