/*
 * Associates the asset modifier definition, which derives directly from the definition base, with
 * its object builder type and supplies an activator for fresh instances.
 */
using VRage.Game;
using VRage.Utils;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_AssetModifierDefinition))]
    public class MyAssetModifierDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Every call returns a new object; the generic form avoids casting the result back from
        /// object.
        /// </summary>
        private class MyAssetModifierDefinitionActivator : IActivator, IActivator<MyAssetModifierDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyAssetModifierDefinition();
            }

            MyAssetModifierDefinition IActivator<MyAssetModifierDefinition>.CreateInstance()
            {
                return new MyAssetModifierDefinition();
            }
        }
    }
}
