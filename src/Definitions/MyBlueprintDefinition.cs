/*
 * Maps the blueprint definition to its object builder type. It extends the blueprint definition
 * base and is the parent of the block blueprint definition above. It includes an activator that
 * builds default instances.
 */
#region Using

using Sandbox.Game;
using Sandbox.Game.Entities;
using Sandbox.Game.World;
using VRage;
using VRage.Collections;
using VRage.FileSystem;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_BlueprintDefinition))]
    public class MyBlueprintDefinition : MyBlueprintDefinitionBase
    { 
        /// <summary>
        /// Both methods return a new object per call; the generic version spares callers a cast
        /// from object.
        /// </summary>
        private class MyBlueprintDefinitionActivator : IActivator, IActivator<MyBlueprintDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyBlueprintDefinition();
            }

            MyBlueprintDefinition IActivator<MyBlueprintDefinition>.CreateInstance()
            {
                return new MyBlueprintDefinition();
            }
        }
    }
}
