/*
 * Maps the character definition, a direct subclass of the definition base, to its object builder
 * type and supplies an activator for default instances.
 */
#region Using

using VRage.Game;
using VRage.Utils;
using VRageMath;
using VRage.Game.Definitions;
using VRage.Network;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_CharacterDefinition))]
    public class MyCharacterDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Each call yields a distinct new object, whichever interface it is invoked through.
        /// </summary>
        private class MyCharacterDefinitionActivator : IActivator, IActivator<MyCharacterDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCharacterDefinition();
            }

            MyCharacterDefinition IActivator<MyCharacterDefinition>.CreateInstance()
            {
                return new MyCharacterDefinition();
            }
        }
    }
}
