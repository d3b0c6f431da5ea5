/*
 * Associates MyOffensiveCombatBlockDefinition, derived from MyFunctionalBlockDefinition, with its
 * object builder and gives it an activator that builds it without arguments.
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
    [MyDefinitionType(typeof(MyObjectBuilder_OffensiveCombatBlockDefinition))]
    public partial class MyOffensiveCombatBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Kept private and nested, so code outside the class can reach it only through the
        /// IActivator interfaces it implements, not by its name.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyOffensiveCombatBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyOffensiveCombatBlockDefinition();
            }

            MyOffensiveCombatBlockDefinition IActivator<MyOffensiveCombatBlockDefinition>.CreateInstance()
            {
                return new MyOffensiveCombatBlockDefinition();
            }
        }
    }
}
