/*
 * Connects the audio effect definition to its object builder type through the attribute and adds
 * an activator that creates fresh instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_AudioEffectDefinition), null)]
    public class MyAudioEffectDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Each call returns a distinct, default-constructed object, typed as object or as the
        /// definition, depending on the interface used.
        /// </summary>
        private class MyAudioEffectDefinitionActivator : IActivator, IActivator<MyAudioEffectDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyAudioEffectDefinition();
            }

            MyAudioEffectDefinition IActivator<MyAudioEffectDefinition>.CreateInstance()
            {
                return new MyAudioEffectDefinition();
            }
        }
    }
}
