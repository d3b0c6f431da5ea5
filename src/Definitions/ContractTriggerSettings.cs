using VRage.Game.Definitions;
using VRage.Game;
using VRage.ObjectBuilders;
using VRage.Game.ObjectBuilders.Definitions;

namespace Sandbox.Definitions
{
    /// <summary>
    /// Nested struct containing contract trigger settings configuration.
    /// </summary>
    public struct ContractTriggerSettings
    {
        /// <summary>
        /// Weight for random selection when multiple contracts are available.
        /// Higher values increase the probability of this contract being chosen.
        /// </summary>
        public float SpawnWeight;

        /// <summary>
        /// Trigger radius in meters for when this contract becomes available.
        /// </summary>
        public float TriggerRadius;

        /// <summary>
        /// Optional contract subtype ID filter.
        /// When specified, this contract condition will only matches contracts of the specified subtype.
        /// Use null or empty string to match any contract subtype.
        /// </summary>
        public string ContractSubtypeId;
    }
}
