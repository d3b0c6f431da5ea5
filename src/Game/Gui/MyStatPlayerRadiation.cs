/*
 * HUD stat providers: each sets its Id string in the constructor and refreshes CurrentValue in
 * Update, from the local character's stat component or from session settings. The ratio stats
 * print percentages, rounding values below 1% up, so a nonzero level never shows as 0.
 * MyStatPlayerCantSprint turns its value on for a short blink and plays a sound when sprinting is
 * blocked.
 */
using System;
using Sandbox.Game.Entities.Character;
using Sandbox.Game.World;
using VRage.Audio;
using VRage.Utils;

namespace Sandbox.Game.GUI
{
	public class MyStatPlayerRadiation : MyStatBase
	{
		public MyStatPlayerRadiation() : base()
		{
			Id = MyStringHash.GetOrCompute("player_radiation");
		}

		public override void Update()
		{
			MyCharacter character = MySession.Static?.LocalCharacter;
			if (character != null && character.StatComp != null)
			{
				// With no local character or stat component, the previous value is kept.
				CurrentValue = character.StatComp.RadiationRatio;
			}
		}

		public override string ToString()
		{
			// Ratio 0.003 gives 0.3, which Ceiling makes 1; ratio 0.456 gives 45.6, which prints
			// as 46; ratio 0 stays 0.
			float value = CurrentValue * 100;
			return string.Format("{0:0}", value >= 1 ? value : Math.Ceiling(value));
		}
	}

	public class MyStatPlayerRadiationImmunity : MyStatBase
	{
		public MyStatPlayerRadiationImmunity() : base()
		{
			Id = MyStringHash.GetOrCompute("player_radiation_immunity");
		}

		public override void Update()
		{
			MyCharacter character = MySession.Static?.LocalCharacter;
			if (character != null && character.StatComp != null)
			{
				CurrentValue = character.StatComp.RadiationImmunityRatio;
			}
		}

		public override string ToString()
		{
			float value = CurrentValue * 100;
			// Same rounding as the radiation stat: values below 1% are raised to 1.
			return string.Format("{0:0}", value >= 1 ? value : Math.Ceiling(value));
		}
	}

	public class MyStatPlayerFood : MyStatBase
	{
		public MyStatPlayerFood() : base()
		{
			Id = MyStringHash.GetOrCompute("player_food");
		}

		public override void Update()
		{
			MyCharacter character = MySession.Static?.LocalCharacter;
			if (character != null && character.StatComp != null)
			{
				CurrentValue = character.StatComp.FoodRatio;
			}
		}

		public override string ToString()
		{
			float value = CurrentValue * 100;
			// Same rounding as the radiation stat: values below 1% are raised to 1.
			return string.Format("{0:0}", value >= 1 ? value : Math.Ceiling(value));
		}
	}

	public class MySessionFoodConsumptionRate : MyStatBase
	{
		public MySessionFoodConsumptionRate() : base()
		{
			Id = MyStringHash.GetOrCompute("session_food_consumption_rate");
		}

		public override void Update()
		{
			if (MySession.Static != null)
			{
				// Raw session setting, not a ratio; this class keeps the base formatting.
				CurrentValue = MySession.Static.Settings.FoodConsumptionRate;
			}
		}
	}

	public class MyStatPlayerCantSprint : MyStatBase
	{
		private int m_framesForBlink;
		/// <summary>
		/// Number of updates the blocked-sprint indicator stays on.
		/// </summary>
		private readonly int FRAMES_BLINK = 20;

		public MyStatPlayerCantSprint() : base()
		{
			Id = MyStringHash.GetOrCompute("player_cant_sprint");
			m_framesForBlink = FRAMES_BLINK;
		}

		public override void Update()
		{
			MyCharacter character = MySession.Static.LocalCharacter;
			if (character != null)
			{
				// Blocked means the character wants to sprint and is in the sprinting state but
				// cannot sprint.
				bool cant_sprint = !character.CanSprint && character.WantsSprint && character.CurrentMovementState == MyCharacterMovementEnum.Sprinting;
				if (cant_sprint)
				{
					// The sound plays only on the first blocked update, while the counter is still
					// full.
					if (m_framesForBlink == FRAMES_BLINK)
						MyGuiAudio.PlaySound(MyGuiSounds.HudSprint);
					--m_framesForBlink;
					if (m_framesForBlink < 0)
						m_framesForBlink = 0;
				}
				else
				{
					m_framesForBlink = FRAMES_BLINK;
				}

				// The value is 1 for the first 20 blocked updates and then 0, with the counter
				// held at 0, until sprinting stops being blocked and the counter resets.
				CurrentValue = (cant_sprint && m_framesForBlink > 0) ? 1f : 0f;
			}
			else
			{
				CurrentValue = 0f;
			}
		}
	}

	public class MyStatPlayerIsUsingCryoChamber : MyStatBase
	{
		public MyStatPlayerIsUsingCryoChamber() : base()
		{
			Id = MyStringHash.GetOrCompute("player_is_using_cryo_chamber");
		}

		public override void Update()
		{
			// Without a session or a local character, the previous value is kept.
			if (MySession.Static == null)
				return;

			MyCharacter character = MySession.Static.LocalCharacter;
			if (character != null)
				CurrentValue = character.UsingEntity is Sandbox.Game.Entities.Blocks.MyCryoChamber ? 1f : 0f;
		}
	}
}
