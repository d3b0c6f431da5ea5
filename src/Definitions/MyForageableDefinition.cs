/*
 * Adds foraging data to an environment item definition: a container type name, sound and effect
 * names with an effect scale, a Resilence count and a stop force multiplier. The attribute also
 * registers the physical model postprocessor for this definition type. Init copies the values
 * after the base setup without checking the builder's type. It therefore expects the builder type
 * named in the attribute.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders.Definitions;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ForageableDefinition), typeof(MyPhysicalModelDefinition.Postprocessor))]
    public class MyForageableDefinition : MyEnvironmentItemDefinition
    {
        private class MyForageableDefinitionActivator : IActivator, IActivator<MyForageableDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyForageableDefinition();
            }

            MyForageableDefinition IActivator<MyForageableDefinition>.CreateInstance()
            {
                return new MyForageableDefinition();
            }
        }

        public string ContainerType;
        public string ForageSound;
        public string ForageEffect;
        public float ForageEffectScale;
        public int Resilence;     
        public float StopForceMultiplier;      

        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            var ob = builder as MyObjectBuilder_ForageableDefinition;
            ContainerType = ob.ContainerType;
            ForageSound = ob.ForageSound;
            ForageEffect = ob.ForageEffect;
            ForageEffectScale = ob.ForageEffectScale;
            Resilence = ob.Resilence;
            StopForceMultiplier = ob.StopForceMultiplier;
        }
    }
}
