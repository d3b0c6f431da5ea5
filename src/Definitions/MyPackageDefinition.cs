/*
 * Binds MyPackageDefinition, a subclass of MyPhysicalItemDefinition, to
 * MyObjectBuilder_PackageDefinition and provides an activator that creates it without arguments.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;
using ObjectBuilders.Definitions;

#endregion

namespace Sandbox.Definitions
{   
    [MyDefinitionType(typeof(MyObjectBuilder_PackageDefinition))]
    public partial class MyPackageDefinition : MyPhysicalItemDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyPackageDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPackageDefinition();
            }

            /// <summary>
            /// Inherited physical item fields such as Volume come with the created object, but this
            /// method sets none of them.
            /// </summary>
            MyPackageDefinition IActivator<MyPackageDefinition>.CreateInstance()
            {
                return new MyPackageDefinition();
            }
        }
    }
}
