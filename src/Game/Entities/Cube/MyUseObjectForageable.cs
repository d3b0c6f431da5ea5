/*
 * Use object registered as "forageable" that lets a player forage a MyForageableEntity. The
 * constructor casts the owner to that type and keeps the model dummy's local matrix, which places
 * the activation point on the entity. Manipulate is the only action, and it is not continuous. Use
 * forages the entity and plays the definition's forage sound, while GetActionInfo builds the
 * on-screen hint for the use key.
 */
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using VRage;
using VRage.Audio;
using VRage.Data.Audio;
using VRage.Game;
using VRage.Game.Entity.UseObject;
using VRage.Input;
using VRage.ModAPI;
using VRage.Utils;
using VRageMath;
using VRageRender.Import;
using Sandbox.Engine.Utils;
using Sandbox.Game.Localization;

namespace Sandbox.Game.Entities.Cube
{
	[MyUseObject("forageable")]
	public class MyUseObjectForageable : MyUseObjectBase
	{
		MyForageableEntity m_forageableEntity;
		Matrix m_localMatrix;

		public MyUseObjectForageable(IMyEntity owner, string dummyName, MyModelDummy dummyData, uint key)
			: base(owner, dummyData)
		{
			// An owner of any other type throws here.
			m_forageableEntity = (MyForageableEntity)owner;
			m_localMatrix = dummyData.Matrix;
		}

		public override float InteractiveDistance => MyConstants.DEFAULT_INTERACTIVE_DISTANCE;
		/// <summary>
		/// The dummy matrix is in entity space; multiplying by the entity's world matrix moves it
		/// into world space.
		/// </summary>
		public override MatrixD ActivationMatrix => m_localMatrix * m_forageableEntity.WorldMatrix;
		public override MatrixD WorldMatrix => m_forageableEntity.WorldMatrix;
		/// <summary>
		/// uint.MaxValue when the entity has no render component or no render objects.
		/// </summary>
		public override uint RenderObjectID => m_forageableEntity.Render != null && m_forageableEntity.Render.RenderObjectIDs.Length > 0 ? m_forageableEntity.Render.RenderObjectIDs[0] : uint.MaxValue;
		public override int InstanceID => -1;

		public override bool ShowOverlay => true;
		/// <summary>
		/// Same as PrimaryAction, so Manipulate is the only supported action.
		/// </summary>
		public override UseActionEnum SupportedActions
		{
			get
			{
				return this.PrimaryAction;
			}
		}

		public override UseActionEnum PrimaryAction
		{
			get
			{
				return UseActionEnum.Manipulate;
			}
		}

		public override UseActionEnum SecondaryAction
		{
			get
			{
				return UseActionEnum.None;
			}
		}

		public override bool ContinuousUsage
		{
			get
			{
				return false;
			}
		}

		public override void Use(UseActionEnum actionEnum, IMyEntity user)
		{
			m_forageableEntity.Forage();
			MyCueId cueId = MySoundPair.GetCueId(m_forageableEntity.Definition.ForageSound);
			// Played in 2D, not at the entity's position.
			MyAudio.Static.PlaySound(cueId, null, MySoundDimensions.D2, false, false);
		}

		public override MyActionDescription GetActionInfo(UseActionEnum actionEnum)
		{
			IMyControllableEntity controlledEntity = MySession.Static.ControlledEntity;
			// Without a controlled entity the base control context is used to look up the gamepad
			// code.
			MyStringId context = controlledEntity == null ? MySpaceBindingCreator.CX_BASE : controlledEntity.ControlContext;
			// The keyboard hint shows the USE key name in brackets; the gamepad hint shows the USE
			// code for the current context.
			return new MyActionDescription()
			{
				Text = MySpaceTexts.NotificationHint_ForageableObject,
				FormatParams = new object[] { '[' + MyGuiSandbox.GetKeyName(MyControlsSpace.USE) + ']' },
				IsTextControlHint = true,
				JoystickFormatParams = new object[] { MyControllerHelper.GetCodeForControl(context, MyControlsSpace.USE) },
				ShowForGamepad = true,
			};
		}

		public override bool HandleInput()
		{
			// Returning false means this object consumes no input.
			return false;
		}

		public override void OnSelectionLost()
		{
		}

		public override bool PlayIndicatorSound
		{
			get
			{
				return false;
			}
		}
	}
}
