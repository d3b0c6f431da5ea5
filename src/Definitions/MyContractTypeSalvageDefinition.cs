/*
 * Loads a salvage contract type: a distance band with a distance reward multiplier, spawn group
 * names, the definition ids of items to salvage, a faction tag for spawned grids and an optional
 * planet range. Init runs the base setup first. It copies these values only when the builder has
 * the salvage builder type; otherwise they stay zero or null.
 */
using System.Collections.Generic;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.ObjectBuilders;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeSalvageDefinition))]
    public class MyContractTypeSalvageDefinition : MyContractTypeDefinition
    {
        private class MyContractTypeSalvageDefinitionActivator : IActivator, IActivator<MyContractTypeSalvageDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeSalvageDefinition();
            }

            MyContractTypeSalvageDefinition IActivator<MyContractTypeSalvageDefinition>.CreateInstance()
            {
                return new MyContractTypeSalvageDefinition();
            }
        }

        public double MinDistance;
        public double MaxDistance;
        public float DistanceRewardMultiplier;
        public List<string> SpawnGroups;
        public List<SerializableDefinitionId> SalvageItemIds;
        public string SpawnGridFactionTag;
        /// <summary>
        /// Nullable, so a missing value stays null and is kept apart from a range of zero.
        /// </summary>
        public double? MaxPlanetRange;

        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            var ob = builder as MyObjectBuilder_ContractTypeSalvageDefinition;
            if (ob != null)
            {
                MinDistance = ob.MinDistance;
                MaxDistance = ob.MaxDistance;
                DistanceRewardMultiplier = ob.DistanceRewardMultiplier;
                // SpawnGroups and SalvageItemIds take the builder's list references, so both
                // objects share the same lists.
                SpawnGroups = ob.SpawnGroups;
                SalvageItemIds = ob.SalvageItemIds;
                SpawnGridFactionTag = ob.SpawnGridFactionTag;
                MaxPlanetRange = ob.MaxPlanetRange;
            }
        }
    }
}
