/*
 * Adds to the partial MyWeatherEffectDefinition a private activator that creates new, unconfigured
 * weather effect definitions on request, through either an untyped or a typed interface.
 */
using System.Xml.Serialization;
using Havok;
using Sandbox.Game;
using Sandbox.Game.World;
using VRage.Game;
using VRage.Utils;
using VRage.Game.Definitions;
using VRage.ModAPI;
using VRageMath;
using Sandbox.ModAPI.Interfaces;
using VRage.Game.Entity;
using VRage.Game.Models;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_WeatherEffectDefinition))]
    public partial class MyWeatherEffectDefinition : MyDefinitionBase
    {
        private class MyWeatherEffectDefinitionActivator : IActivator, IActivator<MyWeatherEffectDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyWeatherEffectDefinition();
            }

            /// <summary>
            /// Each call returns a separate object from the parameterless constructor, so two
            /// callers never receive the same definition.
            /// </summary>
            MyWeatherEffectDefinition IActivator<MyWeatherEffectDefinition>.CreateInstance()
            {
                return new MyWeatherEffectDefinition();
            }
        }
    }
}
