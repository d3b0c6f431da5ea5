/*
 * Connects MyOffensiveWordsDefinition to MyObjectBuilder_OffensiveWords, a builder name without
 * the Definition suffix, and provides an activator that creates new instances.
 */
#region Using

using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_OffensiveWords))]
    public partial class MyOffensiveWordsDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyOffensiveWordsDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyOffensiveWordsDefinition();
            }

            /// <summary>
            /// Constructs a fresh object on every call, so two calls never return the same
            /// reference.
            /// </summary>
            MyOffensiveWordsDefinition IActivator<MyOffensiveWordsDefinition>.CreateInstance()
            {
                return new MyOffensiveWordsDefinition();
            }
        }
    }
}
