/*
 * Registers the animal bot definition, an agent definition subtype, against its object builder
 * type and pairs it with an activator for new instances.
 */
namespace Sandbox.Definitions
{
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;

    [MyDefinitionType(typeof(MyObjectBuilder_AnimalBotDefinition))]
    public class MyAnimalBotDefinition : MyAgentDefinition
    {
        /// <summary>
        /// The non-generic method returns the same kind of object as the generic one, only typed as
        /// object.
        /// </summary>
        private class MyAnimalBotDefinitionActivator : IActivator, IActivator<MyAnimalBotDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyAnimalBotDefinition();
            }

            MyAnimalBotDefinition IActivator<MyAnimalBotDefinition>.CreateInstance()
            {
                return new MyAnimalBotDefinition();
            }
        }
    }
}
