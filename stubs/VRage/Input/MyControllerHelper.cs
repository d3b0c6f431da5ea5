// Stand-in for the engine's gamepad binding table: per context, each control id and the gamepad input
// bound to it, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using VRage.Utils;

namespace VRage.Input
{
	public static class MyControllerHelper
	{
		public static readonly MyStringId CX_GUI = MyStringId.GetOrCompute("CX_GUI");

		public static bool USE_JOYSTICK_CODES;

		private static Dictionary<MyStringId, Context> m_contexts = new Dictionary<MyStringId, Context>();
		private static Dictionary<MyStringId, Context> m_snapshot;
		private static MyJoystickButtonsEnum m_snapshotModifier1;
		private static MyJoystickButtonsEnum m_snapshotModifier2;

		/// <summary>
		/// The bindings of one context.
		/// </summary>
		public class Context
		{
			public readonly Dictionary<MyStringId, IMyControllerControl> Bindings = new Dictionary<MyStringId, IMyControllerControl>();
		}

		public static Dictionary<MyStringId, Context> GetAll() => m_contexts;

		public static void ClearContexts()
		{
			m_contexts.Clear();
		}

		public static void AddControl(MyStringId context, MyStringId controlId, MyJoystickAxesEnum axis, Func<bool> condition = null)
			=> Set(new Control(context, controlId, 0, 0, 0, axis, condition));

		public static void AddControl(MyStringId context, MyStringId controlId, MyJoystickButtonsEnum modifier, MyJoystickAxesEnum axis, Func<bool> condition = null)
			=> Set(new Control(context, controlId, modifier, 0, 0, axis, condition));

		public static void AddControl(MyStringId context, MyStringId controlId, MyJoystickButtonsEnum modifier1, MyJoystickButtonsEnum modifier2, MyJoystickAxesEnum axis, Func<bool> condition = null)
			=> Set(new Control(context, controlId, modifier1, modifier2, 0, axis, condition));

		public static void AddControl(MyStringId context, MyStringId controlId, MyJoystickButtonsEnum button, Func<bool> condition = null)
			=> Set(new Control(context, controlId, 0, 0, button, 0, condition));

		public static void AddControl(MyStringId context, MyStringId controlId, MyJoystickButtonsEnum modifier, MyJoystickButtonsEnum button, Func<bool> condition = null)
			=> Set(new Control(context, controlId, modifier, 0, button, 0, condition));

		public static void AddControl(MyStringId context, MyStringId controlId, MyJoystickButtonsEnum modifier1, MyJoystickButtonsEnum modifier2, MyJoystickButtonsEnum button, Func<bool> condition = null)
			=> Set(new Control(context, controlId, modifier1, modifier2, button, 0, condition));

		/// <summary>
		/// Puts the given control back under the id; no control leaves the id unbound.
		/// </summary>
		public static void AddControl(MyStringId context, MyStringId controlId, IMyControllerControl control)
		{
			if (control == null)
				GetContext(context).Bindings.Remove(controlId);
			else
				GetContext(context).Bindings[controlId] = control;
		}

		/// <summary>
		/// The id stays bound with no input, under the given condition.
		/// </summary>
		public static void NullControl(MyStringId context, MyStringId controlId, Func<bool> condition = null)
			=> Set(new Control(context, controlId, 0, 0, 0, 0, condition));

		public static IMyControllerControl TryGetControl(MyStringId context, MyStringId controlId)
		{
			IMyControllerControl control = null;
			if (m_contexts.TryGetValue(context, out Context found))
				found.Bindings.TryGetValue(controlId, out control);
			return control;
		}

		/// <summary>
		/// The input bound to the control, or the control's name where nothing is bound.
		/// </summary>
		public static string GetCodeForControl(MyStringId context, MyStringId controlId)
		{
			return TryGetControl(context, controlId)?.ToString() ?? controlId.ToString();
		}

		public static string GetControlString(MyJoystickButtonsEnum button) => button == 0 ? string.Empty : button.ToString();

		public static string GetControlString(MyJoystickAxesEnum axis) => axis == 0 ? string.Empty : axis.ToString();

		/// <summary>
		/// Texts of contexts and controls are keyed by their own ids.
		/// </summary>
		public static MyStringId GetContextNameLocalizationId(MyStringId context) => context;

		public static MyStringId GetBindingNameLocalizationId(MyStringId context, MyStringId controlId) => controlId;

		/// <summary>
		/// Whether the control's input is in the given state now: its modifiers held, its condition
		/// met, and its axis or button held (PRESSED) or held since this frame (NEW_PRESSED).
		/// </summary>
		public static bool IsControl(MyStringId context, MyStringId controlId, MyControlStateType type = MyControlStateType.NEW_PRESSED)
		{
			var control = (Control)TryGetControl(context, controlId);
			if (control == null || (control.Condition != null && !control.Condition()))
				return false;

			MyInput input = MyInput.Static;
			if ((control.Modifier1 != 0 && !input.IsPressed(control.Modifier1)) || (control.Modifier2 != 0 && !input.IsPressed(control.Modifier2)))
				return false;

			Enum main = control.Axis != 0 ? control.Axis : control.Button;
			return input.IsPressed(main) && (type == MyControlStateType.PRESSED || !input.WasPressed(main));
		}

		/// <summary>
		/// Every control of any context that has the button as its button or as a modifier.
		/// </summary>
		public static bool CheckButtonlIsUsed(MyJoystickButtonsEnum button, out List<IMyControllerControl> controls)
		{
			controls = AllControls().Where(c => c.Uses(button)).ToList<IMyControllerControl>();
			return controls.Count > 0;
		}

		/// <summary>
		/// Every other control of any context that is bound to the same input.
		/// </summary>
		public static bool CheckControlCollisions(IMyControllerControl control, out List<IMyControllerControl> controls)
		{
			string input = control.ToString();
			controls = AllControls().Where(c => c != control && input.Length > 0 && c.ToString() == input).ToList<IMyControllerControl>();
			return controls.Count > 0;
		}

		/// <summary>
		/// The inputs that more than one control of the context is bound to, each with its controls.
		/// </summary>
		public static bool FindControlCollisionsInContext(MyStringId context, out Dictionary<string, List<IMyControllerControl>> collisions)
		{
			collisions = GetContext(context).Bindings.Values
				.Where(c => c.ToString().Length > 0)
				.GroupBy(c => c.ToString())
				.Where(g => g.Count() > 1)
				.ToDictionary(g => g.Key, g => g.ToList());
			return collisions.Count > 0;
		}

		/// <summary>
		/// Makes the new button modifier 1 or 2, and every control that had the old button as a
		/// modifier has the new one instead.
		/// </summary>
		public static void ChangeModifierButton(int modifier, MyJoystickButtonsEnum oldButton, MyJoystickButtonsEnum newButton)
		{
			if (modifier == 1)
				MyInput.Static.SetJoystickModifier1(newButton);
			else
				MyInput.Static.SetJoystickModifier2(newButton);

			foreach (Control control in AllControls().Where(c => oldButton != 0 && (c.Modifier1 == oldButton || c.Modifier2 == oldButton)).ToList())
				Set(new Control(control.Context, control.ControlId, control.Modifier1 == oldButton ? newButton : control.Modifier1,
					control.Modifier2 == oldButton ? newButton : control.Modifier2, control.Button, control.Axis, control.Condition));
		}

		/// <summary>
		/// Keeps a copy of every binding and of the two modifiers, for <see cref="RevertToSnapshot"/>.
		/// </summary>
		public static void TakeSnapshot()
		{
			m_snapshot = Copy(m_contexts);
			m_snapshotModifier1 = MyInput.Static.GetJoystickModifier1();
			m_snapshotModifier2 = MyInput.Static.GetJoystickModifier2();
		}

		public static void RevertToSnapshot()
		{
			m_contexts = Copy(m_snapshot);
			MyInput.Static.SetJoystickModifier1(m_snapshotModifier1);
			MyInput.Static.SetJoystickModifier2(m_snapshotModifier2);
		}

		private static Dictionary<MyStringId, Context> Copy(Dictionary<MyStringId, Context> contexts)
		{
			var copy = new Dictionary<MyStringId, Context>();
			foreach (var item in contexts)
			{
				var context = new Context();
				foreach (var binding in item.Value.Bindings)
					context.Bindings.Add(binding.Key, binding.Value);
				copy.Add(item.Key, context);
			}
			return copy;
		}

		private static Context GetContext(MyStringId context)
		{
			if (!m_contexts.TryGetValue(context, out Context found))
				m_contexts.Add(context, found = new Context());
			return found;
		}

		private static void Set(Control control)
		{
			GetContext(control.Context).Bindings[control.ControlId] = control;
		}

		private static IEnumerable<Control> AllControls() => m_contexts.Values.SelectMany(c => c.Bindings.Values).Cast<Control>();

		/// <summary>
		/// A binding: up to two modifier buttons held with a button or an axis.
		/// </summary>
		private class Control : IMyControllerControl
		{
			public readonly MyJoystickButtonsEnum Modifier1;
			public readonly MyJoystickButtonsEnum Modifier2;
			public readonly MyJoystickButtonsEnum Button;
			public readonly MyJoystickAxesEnum Axis;

			public Control(MyStringId context, MyStringId controlId, MyJoystickButtonsEnum modifier1, MyJoystickButtonsEnum modifier2, MyJoystickButtonsEnum button, MyJoystickAxesEnum axis, Func<bool> condition)
			{
				Context = context;
				ControlId = controlId;
				Modifier1 = modifier1;
				Modifier2 = modifier2;
				Button = button;
				Axis = axis;
				Condition = condition;
			}

			public MyStringId Context { get; }

			public MyStringId ControlId { get; }

			public Func<bool> Condition { get; }

			public bool Uses(MyJoystickButtonsEnum button) => button != 0 && (Modifier1 == button || Modifier2 == button || Button == button);

			/// <summary>
			/// The input as text, modifiers first: "J05 + J01"; empty when nothing is bound.
			/// </summary>
			public override string ToString()
			{
				string main = Axis != 0 ? GetControlString(Axis) : GetControlString(Button);
				return string.Join(" + ", new[] { GetControlString(Modifier1), GetControlString(Modifier2), main }.Where(s => s.Length > 0));
			}
		}
	}
}
