/*
 * Registers MyParachuteDefinition for MyObjectBuilder_ParachuteDefinition and adds an activator
 * that returns new functional block definitions of this type.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRageMath;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ParachuteDefinition))]
    public partial class MyParachuteDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Implements the untyped and typed activator interfaces together, so one nested class
        /// serves both kinds of lookup.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyParachuteDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyParachuteDefinition();
            }

            MyParachuteDefinition IActivator<MyParachuteDefinition>.CreateInstance()
            {
                return new MyParachuteDefinition();
            }
        }
    }
}
