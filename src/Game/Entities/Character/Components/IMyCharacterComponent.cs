/*
 * A character component exposes its character and is notified through OnCharacterDead when that
 * character dies.
 */
namespace Sandbox.Game.Entities.Character.Components
{
    public interface IMyCharacterComponent
    {
        MyCharacter Character { get; }
        void OnCharacterDead();
    }
}
