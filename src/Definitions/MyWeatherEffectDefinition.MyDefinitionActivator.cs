/*
 * Gives weather effect definitions a default constructor and a nested factory that calls it
 * through the untyped and typed creation interfaces.
 */
using VRage.Game.Definitions;
using VRage.Utils;
using VRage.Game;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_WeatherEffectDefinition), null)]
    public partial class MyWeatherEffectDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Takes no arguments and does nothing, and both activator methods below call it.
        /// </summary>
        public MyWeatherEffectDefinition()
        {
        }

        class MyDefinitionActivator : IActivator, IActivator<MyWeatherEffectDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyWeatherEffectDefinition();
            }

            /// <summary>
            /// Gives the same result as the untyped method but typed, so the caller needs no cast.
            /// </summary>
            MyWeatherEffectDefinition IActivator<MyWeatherEffectDefinition>.CreateInstance()
            {
                return new MyWeatherEffectDefinition();
            }
        }
    }
}
