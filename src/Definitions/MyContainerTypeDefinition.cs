namespace Sandbox.Definitions
{
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;

    /// <summary>
    /// Registers the container type builder type; the second attribute argument is null.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContainerTypeDefinition), null)]
    public class MyContainerTypeDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Each call allocates a separate, empty container type definition.
        /// </summary>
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
    }
}
