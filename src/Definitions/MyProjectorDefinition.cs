/*
 * Registers MyProjectorDefinition for MyObjectBuilder_ProjectorDefinition and supplies an
 * activator that produces new functional block definitions of this type.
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
    [MyDefinitionType(typeof(MyObjectBuilder_ProjectorDefinition))]
    public partial class MyProjectorDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyProjectorDefinition>
        {
            /// <summary>
            /// Untyped creation, where the object comes back as object, while the typed method
            /// below returns the same kind of instance with no cast needed.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyProjectorDefinition();
            }

            MyProjectorDefinition IActivator<MyProjectorDefinition>.CreateInstance()
            {
                return new MyProjectorDefinition();
            }
        }
    }
}
