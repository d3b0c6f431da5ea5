/*
 * Ties the cargo container definition, a kind of functional block definition, to its object
 * builder type and pairs it with an activator that creates fresh instances.
 */
namespace Sandbox.Definitions
{
    using System.Runtime.CompilerServices;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;
    using VRage.Utils;

    [MyDefinitionType(typeof(MyObjectBuilder_CargoContainerDefinition))]
    public class MyCargoContainerDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Because the methods are explicit interface members, they are reachable only through an
        /// IActivator or IActivator of this type reference.
        /// </summary>
        private class MyCargoContainerDefinitionActivator : IActivator, IActivator<MyCargoContainerDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCargoContainerDefinition();
            }

            MyCargoContainerDefinition IActivator<MyCargoContainerDefinition>.CreateInstance()
            {
                return new MyCargoContainerDefinition();
            }
        }
    }
}
