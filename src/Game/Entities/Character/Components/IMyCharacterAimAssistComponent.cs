using Sandbox.Engine.Physics;
using VRage.Game;

namespace Sandbox.Game.Entities.Character.Components
{
    /// <summary>
    /// Engine-side aim assist component, adding physics and snap control to both mod API
    /// interfaces.
    /// </summary>
    public interface IMyCharacterAimAssistComponent : Sandbox.ModAPI.IMyCharacterAimAssistComponent,
        Sandbox.ModAPI.Ingame.IMyCharacterAimAssistComponent
    {
        MyPhysicsBody AimAssistPhysics { get; }

        /// <summary>When true, aim sensitivity is scaled down.</summary>
        bool IsAimAssistSensitivityDecreased { get; set; }

        /// <summary>When true, aim assist snapping is allowed.</summary>
        bool IsAimAssistSnapAllowed { get; set; }

        /// <summary>Gets aim sensitivity multiplier.</summary>
        float GetSensitivityMultiplier();

        /// <summary>
        /// Lifecycle of the aim assist physics body; the state after each call rests on the
        /// implementation.
        /// </summary>
        void SetPhysicsEnabled(bool enabled);
        void ClearPhysics();
        void CloseAimAssistPhysics();

        /// <summary>
        /// Sets the currently snapped target ID. Pass 0 to clear.
        /// </summary>
        void SetSnapTarget(long targetId);
    }
}
