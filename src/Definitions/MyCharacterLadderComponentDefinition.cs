/*
 * Holds ladder tuning for a character component definition: a constraint break threshold and five
 * animation names. Init copies each value from the loaded object builder, and GetObjectBuilder
 * writes the same six values back onto the builder made by the base class. A field added to one
 * method therefore has to be added to the other. The nested activator creates empty instances
 * through both the non-generic and generic IActivator interfaces, and Init then fills them.
 */
using Sandbox.Game.Entities.Character.Components;
using VRage.Utils;
using VRageMath;
using VRage.Game;
using VRage.ObjectBuilders;
using Sandbox.Definitions;
using Sandbox.ModAPI;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.Game.ObjectBuilders.Definitions;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_CharacterLadderComponentDefinition))]
    public class MyCharacterLadderComponentDefinition : MyComponentDefinitionBase
    {
        private class MyCharacterLadderComponentDefinitionActivator : IActivator, IActivator<MyCharacterLadderComponentDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCharacterLadderComponentDefinition();
            }

            MyCharacterLadderComponentDefinition IActivator<MyCharacterLadderComponentDefinition>.CreateInstance()
            {
                return new MyCharacterLadderComponentDefinition();
            }
        }

        /// <summary>
        /// Copied to and from the builder unchanged; nothing in this class reads or checks its
        /// value.
        /// </summary>
        public float ConstraintBreakThreshold;
        public string GetOnLadderAnimation;
        public string GetOffLadderAnimation;
        public string LadderUpAnimation;
        public string LadderDownAnimation;
        public string LadderOutAnimation;
        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);

            // The fields are read from this cast result without a null check, so the builder must
            // be the type named in the MyDefinitionType attribute.
            var definitionBuilder = builder as MyObjectBuilder_CharacterLadderComponentDefinition;
            ConstraintBreakThreshold = definitionBuilder.ConstraintBreakThreshold;
            GetOnLadderAnimation = definitionBuilder.GetOnLadderAnimation;
            GetOffLadderAnimation = definitionBuilder.GetOffLadderAnimation;
            LadderUpAnimation = definitionBuilder.LadderUpAnimation;
            LadderDownAnimation = definitionBuilder.LadderDownAnimation;
            LadderOutAnimation = definitionBuilder.LadderOutAnimation;
        }

        public override MyObjectBuilder_DefinitionBase GetObjectBuilder()
        {
            // The cast relies on base.GetObjectBuilder returning this definition's builder type;
            // the copy order mirrors Init.
            MyObjectBuilder_CharacterLadderComponentDefinition ob = base.GetObjectBuilder() as MyObjectBuilder_CharacterLadderComponentDefinition;
            ob.ConstraintBreakThreshold = ConstraintBreakThreshold;
            ob.GetOnLadderAnimation = GetOnLadderAnimation;
            ob.GetOffLadderAnimation = GetOffLadderAnimation;
            ob.LadderUpAnimation = LadderUpAnimation;
            ob.LadderDownAnimation = LadderDownAnimation;
            ob.LadderOutAnimation = LadderOutAnimation;
            return ob;
        }
    }

}
