/*
 * Creates welder definition objects through a nested factory that implements the untyped and typed
 * activator interfaces. The class attribute pairs it with MyObjectBuilder_WelderDefinition.
 */
using VRage.Game.Definitions;
using VRage.Game;

using System.Xml.Serialization;
using VRage.Network;
using Sandbox.Common.ObjectBuilders.Definitions;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_WelderDefinition))]
    partial class MyWelderDefinition : MyEngineerToolBaseDefinition
    {
        class MyDefinitionActivator : IActivator, IActivator<MyWelderDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyWelderDefinition();
            }

            /// <summary>
            /// Each call allocates a fresh definition, and nothing is cached or reused.
            /// </summary>
            MyWelderDefinition IActivator<MyWelderDefinition>.CreateInstance()
            {
                return new MyWelderDefinition();
            }
        }
    }
}
