/*
 * Copies a controller scheme's settings from its object builder into public fields. These are a
 * default flag, the control scheme, two default joystick modifier buttons and a joystick flag.
 * Init runs the base initialization and then copies each field directly.
 */
using VRage.Game;
using VRage.Utils;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;
using VRage.Input;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ControllerSchemeDefinition))]
    public class MyControllerSchemeDefinition : MyDefinitionBase
    {
        private class MyControllerSchemeDefinitionActivator : IActivator, IActivator<MyControllerSchemeDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyControllerSchemeDefinition();
            }

            MyControllerSchemeDefinition IActivator<MyControllerSchemeDefinition>.CreateInstance()
            {
                return new MyControllerSchemeDefinition();
            }
        }

        /// <summary>
        /// These five fields keep their type defaults, false or the zero enum value, until Init
        /// runs.
        /// </summary>
        public bool IsDefault;
        public ControlScheme ControlScheme;
        public MyJoystickButtonsEnum DefaultModifier1;
        public MyJoystickButtonsEnum DefaultModifier2;
        public bool IsJoystickScheme;

        /// <summary>
        /// Values are copied as they are, with no checks or conversions, so the fields mirror the
        /// builder exactly. A builder of another type makes the cast throw InvalidCastException.
        /// </summary>
        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            var ob = (MyObjectBuilder_ControllerSchemeDefinition)builder;
            IsDefault = ob.IsDefault;
            ControlScheme = ob.ControlScheme;
            DefaultModifier1 = ob.DefaultModifier1;
            DefaultModifier2 = ob.DefaultModifier2;
            IsJoystickScheme = ob.IsJoystickScheme;
        }
    }
}
