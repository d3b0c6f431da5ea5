/*
 * Links MyPathRecorderBlockDefinition with its object builder type and supplies an activator, and
 * the class extends MyFunctionalBlockDefinition and declares no fields in this part.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PathRecorderBlockDefinition))]
    public partial class MyPathRecorderBlockDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyPathRecorderBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPathRecorderBlockDefinition();
            }

            /// <summary>
            /// Each call builds a separate object, so changes to one returned definition do not
            /// affect another.
            /// </summary>
            MyPathRecorderBlockDefinition IActivator<MyPathRecorderBlockDefinition>.CreateInstance()
            {
                return new MyPathRecorderBlockDefinition();
            }
        }
    }
}
