/*
 * Associates the block variant group, a direct subclass of the definition base, with its object
 * builder type and supplies an activator that creates new, empty groups.
 */
namespace Sandbox.Definitions
{
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Game.ObjectBuilders.Definitions;
    using VRage.Network;
    using VRage.Utils;

    [MyDefinitionType(typeof(MyObjectBuilder_BlockVariantGroup), null)]
    public class MyBlockVariantGroup : MyDefinitionBase
    {
        /// <summary>
        /// Both creation methods share one constructor call pattern and return a fresh object each
        /// time.
        /// </summary>
        private class MyBlockVariantGroupActivator : IActivator, IActivator<MyBlockVariantGroup>
        {
            object IActivator.CreateInstance()
            {
                return new MyBlockVariantGroup();
            }

            MyBlockVariantGroup IActivator<MyBlockVariantGroup>.CreateInstance()
            {
                return new MyBlockVariantGroup();
            }
        }
    }
}
