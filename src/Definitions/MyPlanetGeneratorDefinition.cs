/*
 * Binds MyPlanetGeneratorDefinition to its builder type and gives it a nested activator for
 * parameterless creation alongside the member-less Postprocessor class.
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
    [MyDefinitionType(typeof(MyObjectBuilder_PlanetGeneratorDefinition), typeof(MyPlanetGeneratorDefinition.Postprocessor))]
    public partial class MyPlanetGeneratorDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Named by the type attribute; the definition manager does not run it, as there is nothing to post-process.
        /// </summary>
        public class Postprocessor
        {
        }

        /// <summary>
        /// Separate from Postprocessor: this nested class builds definition objects, while
        /// Postprocessor declares no members.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyPlanetGeneratorDefinition>
        {
            /// <summary>
            /// Untyped path, returning the new planet generator definition as object for callers
            /// that hold only IActivator.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyPlanetGeneratorDefinition();
            }

            /// <summary>
            /// Typed path that constructs a new object per call with nothing cached, so no two
            /// callers share an instance.
            /// </summary>
            MyPlanetGeneratorDefinition IActivator<MyPlanetGeneratorDefinition>.CreateInstance()
            {
                return new MyPlanetGeneratorDefinition();
            }
        }
    }
}
