/*
 * Associates MyPlanetPrefabDefinition with MyObjectBuilder_PlanetPrefabDefinition and supplies an
 * activator, and unlike the planet generator definition its attribute names no postprocessor type.
 */
using Sandbox.Definitions;
using VRage.Data;
using VRage.FileSystem;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PlanetPrefabDefinition))]
    public partial class MyPlanetPrefabDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Both methods construct a fresh definition with the parameterless constructor and differ
        /// only in the declared return type.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyPlanetPrefabDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPlanetPrefabDefinition();
            }

            MyPlanetPrefabDefinition IActivator<MyPlanetPrefabDefinition>.CreateInstance()
            {
                return new MyPlanetPrefabDefinition();
            }
        }
    }
}
