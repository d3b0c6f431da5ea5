/*
 * Binds MySearchlightDefinition, a functional block definition, to
 * MyObjectBuilder_SearchlightDefinition and provides an activator for new instances.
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
    /// <summary>
    /// Unlike most definition classes in this set, it is not partial, and its body holds only the
    /// activator, so its data comes from MyFunctionalBlockDefinition.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_SearchlightDefinition))]
    public class MySearchlightDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MySearchlightDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MySearchlightDefinition();
            }

            MySearchlightDefinition IActivator<MySearchlightDefinition>.CreateInstance()
            {
                return new MySearchlightDefinition();
            }
        }
    }
}
