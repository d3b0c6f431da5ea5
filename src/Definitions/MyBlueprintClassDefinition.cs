/*
 * Holds an ordered list of blueprint definitions and exposes it through IEnumerable, so a caller
 * can foreach over the class itself. Both the generic and non-generic enumerators read the same
 * private list, and an activator creates new, empty instances.
 */
namespace Sandbox.Definitions
{
    using Sandbox.Game;
    using System.Collections;
    using System.Collections.Generic;
    using VRage;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;
    using VRage.Utils;

    [MyDefinitionType(typeof(MyObjectBuilder_BlueprintClassDefinition), null)]
    public partial class MyBlueprintClassDefinition : MyDefinitionBase, IEnumerable<MyBlueprintDefinitionBase>, IEnumerable
    {
        /// <summary>
        /// Readonly fixes only the list reference, not its contents. The list starts empty, so
        /// enumerating a freshly created instance yields no items. As with any List, changing it
        /// while an enumeration is in progress makes the enumerator throw.
        /// </summary>
        private readonly List<MyBlueprintDefinitionBase> m_blueprints = new List<MyBlueprintDefinitionBase>();

        /// <summary>
        /// Returns the list's own enumerator, so items come out in the order they were added to the
        /// list.
        /// </summary>
        public IEnumerator<MyBlueprintDefinitionBase> GetEnumerator()
        {
            return m_blueprints.GetEnumerator();
        }

        /// <summary>
        /// Forwards to the generic method so that non-generic enumeration sees exactly the same
        /// sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Each call returns a new instance whose blueprint list is empty.
        /// </summary>
        private class MyBlueprintClassDefinitionActivator : IActivator, IActivator<MyBlueprintClassDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyBlueprintClassDefinition();
            }

            MyBlueprintClassDefinition IActivator<MyBlueprintClassDefinition>.CreateInstance()
            {
                return new MyBlueprintClassDefinition();
            }
        }
    }
}
