/*
 * Links MyMergeBlockDefinition, a functional block definition, to
 * MyObjectBuilder_MergeBlockDefinition through the type attribute and gives it a private activator
 * that builds new instances.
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
    [MyDefinitionType(typeof(MyObjectBuilder_MergeBlockDefinition))]
    public partial class MyMergeBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Implements both the untyped and typed activator interfaces, so either kind of caller
        /// gets a fresh definition object from the parameterless constructor.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyMergeBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyMergeBlockDefinition();
            }

            MyMergeBlockDefinition IActivator<MyMergeBlockDefinition>.CreateInstance()
            {
                return new MyMergeBlockDefinition();
            }
        }
    }
}
