using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.Game.ObjectBuilders.Definitions;

namespace Sandbox.Definitions
{
    /// <summary>
    /// Hauling contract definition; fields stay at their defaults when the builder is of another
    /// type.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeGridHaulingDefinition))]
    public class MyContractTypeGridHaulingDefinition : MyContractTypeDefinition
    {
        private class MyContractTypeGridHaulingDefinitionActivator : IActivator, IActivator<MyContractTypeGridHaulingDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeGridHaulingDefinition();
            }

            MyContractTypeGridHaulingDefinition IActivator<MyContractTypeGridHaulingDefinition>.CreateInstance()
            {
                return new MyContractTypeGridHaulingDefinition();
            }
        }

        public float DurationBaseTime;
        public float DurationTimePerMeter;
        public System.Collections.Generic.List<MyGridPrefabEntry> GridPrefabs;
        public float TheftReputationMultiplier;

        /// <summary>
        /// Risk settings for this contract, loaded from ContractRiskSettingsData
        /// </summary>
        public MyContractRiskSettings RiskSettings;

        /// <summary>
        /// Distance in meters where the freight grid spawns from the start station
        /// </summary>
        public float SpawnDistanceFromStation;

        /// <summary>
        /// When true, grid is delivered from an external source
        /// </summary>
        public bool UseExternalGrid;

        /// <summary>
        /// Minimum integrity percentage (0.0-1.0) required at end station for full reward.
        /// </summary>
        public float MinIntegrityThreshold;

        /// <summary>
        /// A builder of the wrong type is ignored after base init, leaving every hauling field at
        /// zero, null or false.
        /// </summary>
        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            var ob = builder as MyObjectBuilder_ContractTypeGridHaulingDefinition;
            if (ob != null)
            {
                DurationBaseTime = ob.DurationBaseTime;
                DurationTimePerMeter = ob.DurationTimePerMeter;
                TheftReputationMultiplier = ob.TheftReputationMultiplier;
                SpawnDistanceFromStation = ob.SpawnDistanceFromStation;
                UseExternalGrid = ob.UseExternalGrid;
                MinIntegrityThreshold = ob.MinIntegrityThreshold;
                // A missing risk block gives default settings, so HasRisk is false and no hostile
                // spawns apply.
                RiskSettings = MyContractRiskSettings.FromData(ob.RiskSettings);
                // The list is shared with the builder, not copied.
                GridPrefabs = ob.GridPrefabEntries;
            }
        }
    }
}
