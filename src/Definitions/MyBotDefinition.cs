/*
 * Registers the bot definition, a direct subclass of the definition base, against its object
 * builder type and adds an activator for fresh instances.
 */
namespace Sandbox.Definitions
{
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;
    using VRage.Utils;

    [MyDefinitionType(typeof(MyObjectBuilder_BotDefinition), null)]
    public class MyBotDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Each call creates an independent object with default field values.
        /// </summary>
        private class MyBotDefinitionActivator : IActivator, IActivator<MyBotDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyBotDefinition();
            }

            MyBotDefinition IActivator<MyBotDefinition>.CreateInstance()
            {
                return new MyBotDefinition();
            }
        }
    }
}
