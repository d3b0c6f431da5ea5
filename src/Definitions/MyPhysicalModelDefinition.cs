/*
 * Reads a single model reference from a MyObjectBuilder_PhysicalModelDefinition: the activator
 * creates the instance, and Init runs the base initialisation and then stores the builder's Model
 * string.
 */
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
    [MyDefinitionType(typeof(MyObjectBuilder_PhysicalModelDefinition), typeof(MyPhysicalModelDefinition.Postprocessor))]
    public partial class MyPhysicalModelDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Named by the type attribute; the definition manager does not run it, as there is nothing to post-process.
        /// </summary>
        public class Postprocessor
        {
        }

        private class DefinitionActivator : IActivator, IActivator<MyPhysicalModelDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPhysicalModelDefinition();
            }

            MyPhysicalModelDefinition IActivator<MyPhysicalModelDefinition>.CreateInstance()
            {
                return new MyPhysicalModelDefinition();
            }
        }

        public string Model;

        /// <summary>
        /// Base data is set before Model is read, and a builder of any other type fails at the cast
        /// after base.Init has already run.
        /// </summary>
        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            // The string reference is stored exactly as the builder holds it, including null, with
            // no path resolution at this point.
            Model = ((MyObjectBuilder_PhysicalModelDefinition)builder).Model;
        }
    }
}
