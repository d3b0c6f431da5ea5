/*
 * Registers MyOreDetectorDefinition as the definition for MyObjectBuilder_OreDetectorDefinition
 * and supplies an activator, and this part declares no fields.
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
    [MyDefinitionType(typeof(MyObjectBuilder_OreDetectorDefinition))]
    public partial class MyOreDetectorDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The two CreateInstance methods do the same work, and only the declared return type
        /// differs between the untyped and the typed interface.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyOreDetectorDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyOreDetectorDefinition();
            }

            MyOreDetectorDefinition IActivator<MyOreDetectorDefinition>.CreateInstance()
            {
                return new MyOreDetectorDefinition();
            }
        }
    }
}
