/*
 * Registers the compound block template definition, which derives straight from the definition
 * base, against its object builder type. It pairs the class with a private activator that creates
 * blank instances.
 */
namespace Sandbox.Definitions
{
    using System.Runtime.CompilerServices;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;
    using VRage.ObjectBuilders;
    using VRage.Utils;

    [MyDefinitionType(typeof(MyObjectBuilder_CompoundBlockTemplateDefinition), null)]
    public class MyCompoundBlockTemplateDefinition : MyDefinitionBase
    {
        /// <summary>
        /// The two methods differ only in return type; each builds one new object per call.
        /// </summary>
        private class MyCompoundBlockTemplateDefinitionActivator : IActivator, IActivator<MyCompoundBlockTemplateDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCompoundBlockTemplateDefinition();
            }

            MyCompoundBlockTemplateDefinition IActivator<MyCompoundBlockTemplateDefinition>.CreateInstance()
            {
                return new MyCompoundBlockTemplateDefinition();
            }
        }
    }
}
