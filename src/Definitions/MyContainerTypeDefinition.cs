/*
 * Turns a container type's object builder into an array of entries, each holding a minimum amount,
 * a maximum amount and a definition id. Init runs the base initialization first and then builds
 * the array, and an activator creates blank instances beforehand.
 */
namespace Sandbox.Definitions
{
    using System.Linq;
    using VRage;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;

    [MyDefinitionType(typeof(MyObjectBuilder_ContainerTypeDefinition), null)]
    public class MyContainerTypeDefinition : MyDefinitionBase
    {
        private class MyContainerTypeDefinitionActivator : IActivator, IActivator<MyContainerTypeDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContainerTypeDefinition();
            }

            MyContainerTypeDefinition IActivator<MyContainerTypeDefinition>.CreateInstance()
            {
                return new MyContainerTypeDefinition();
            }
        }

        /// <summary>
        /// A value type, so reading an element out of Items copies all three fields rather than
        /// sharing them.
        /// </summary>
        public struct ContainerTypeItem
        {
            public MyFixedPoint AmountMin;
            public MyFixedPoint AmountMax;
            public MyDefinitionId DefinitionId;
        }

        public ContainerTypeItem[] Items;

        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            // The cast throws InvalidCastException if a builder of any other type is passed in.
            var ob = (MyObjectBuilder_ContainerTypeDefinition)builder;
            // A null builder list becomes an empty array, so Items is never null after Init.
            // Select keeps the order, so two builder items give a two-element array in the same
            // order, with each amount converted to MyFixedPoint.
            Items = (ob.Items ?? new MyObjectBuilder_ContainerTypeDefinition.ContainerTypeItem[0]).Select(item => new ContainerTypeItem
            {
                AmountMin = (MyFixedPoint)item.AmountMin,
                AmountMax = (MyFixedPoint)item.AmountMax,
                DefinitionId = item.Id
            }).ToArray();
        }
    }
}
