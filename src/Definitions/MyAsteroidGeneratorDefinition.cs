/*
 * Ties the asteroid generator definition, a direct subclass of the definition base, to its object
 * builder type and provides an activator that creates new blank instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Utils;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_AsteroidGeneratorDefinition))]
    public class MyAsteroidGeneratorDefinition : MyDefinitionBase
    {
        /// <summary>
        /// The two explicit interface methods do the same work and differ only in the static type
        /// of what they return.
        /// </summary>
        private class MyAsteroidGeneratorDefinitionActivator : IActivator, IActivator<MyAsteroidGeneratorDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyAsteroidGeneratorDefinition();
            }

            MyAsteroidGeneratorDefinition IActivator<MyAsteroidGeneratorDefinition>.CreateInstance()
            {
                return new MyAsteroidGeneratorDefinition();
            }
        }
    }
}
