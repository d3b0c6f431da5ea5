/*
 * Registers MyPlanterDefinition, a functional block definition, for its builder type and adds an
 * activator that builds new instances.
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
    [MyDefinitionType(typeof(MyObjectBuilder_PlanterDefinition))]
    public partial class MyPlanterDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyPlanterDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPlanterDefinition();
            }

            /// <summary>
            /// Typed creation path that returns MyPlanterDefinition, so generic callers skip the
            /// cast from object.
            /// </summary>
            MyPlanterDefinition IActivator<MyPlanterDefinition>.CreateInstance()
            {
                return new MyPlanterDefinition();
            }
        }
    }
}
