/*
 * Supplies a factory that builds default HUD definition objects through two interfaces, one
 * returning object and one returning the typed definition. Both paths construct a new instance on
 * every call and share no state.
 */
using Sandbox.Game.GUI;
using VRage.Network;
using VRage.Game;
using VRage.Game.ObjectBuilders.Definitions;
using VRage;
using VRage.Game.Definitions;
using VRageMath;

namespace Sandbox.Definitions.GUI
{
    [MyDefinitionType(typeof(MyObjectBuilder_HudDefinition))]
    public partial class MyHudDefinition : MyDefinitionBase
    {
        private class MyDefinitionActivator : IActivator, IActivator<MyHudDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyHudDefinition();
            }

            MyHudDefinition IActivator<MyHudDefinition>.CreateInstance()
            {
                return new MyHudDefinition();
            }
        }
    }
}
