/*
 * Ties MyResourceDistributionGroupDefinition to MyObjectBuilder_ResourceDistributionGroup, a
 * builder name without the Definition suffix, and supplies an activator for new instances.
 */
using VRage.Data;
using VRage.ObjectBuilders;
using VRage.Utils;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    /// <summary>
    /// Not partial, so the whole class is declared here and it adds no fields beyond what
    /// MyDefinitionBase provides.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ResourceDistributionGroup))]
    public class MyResourceDistributionGroupDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyResourceDistributionGroupDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyResourceDistributionGroupDefinition();
            }

            MyResourceDistributionGroupDefinition IActivator<MyResourceDistributionGroupDefinition>.CreateInstance()
            {
                return new MyResourceDistributionGroupDefinition();
            }
        }
    }
}
