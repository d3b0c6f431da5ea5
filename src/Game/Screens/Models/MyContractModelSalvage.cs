/*
 * A view model that shows a salvage contract: the distance to the grid, whether the grid is on a
 * planet, and a description that depends on both. Init takes the distance from the builder and
 * treats a non-zero planet entity id as a planetary site. Changing IsPlanetary also notifies the
 * two texts that are computed from it.
 */
using System.Text;

using Sandbox.Game.Screens.ViewModels.Contracts;
using VRage;
using VRage.Game.Entity;
using VRage.Game.ModAPI;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.Game.ObjectBuilders.Components.Faction;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace Sandbox.Game.Screens.Models
{
    [MyContractModelDescriptor(typeof(MyObjectBuilder_ContractSalvage))]
    public class MyContractModelSalvage: MyContractModel
    {
        private double m_gridDistance;
        private bool m_isPlanetary;


        public double GridDistance
        {
            get { return m_gridDistance; }
            set
            {
                SetProperty(ref m_gridDistance, value);
                // GridDistance_Formatted is computed from this value, so bound views are told to
                // refresh it.
                RaisePropertyChanged("GridDistance_Formatted");
            }
        }

        public string GridDistance_Formatted
        {
            get
            {
                var stringBuilder = new System.Text.StringBuilder();
                MyValueFormatter.AppendDistanceInBestUnit((float)GridDistance, stringBuilder);
                return stringBuilder.ToString();
            }
        }

        public bool IsPlanetary
        {
            get { return m_isPlanetary; }
            set
            {
                SetProperty(ref m_isPlanetary, value);
                RaisePropertyChanged("Location_Formatted");
                // Description also depends on IsPlanetary, because planetary contracts use a
                // separate family of description keys.
                RaisePropertyChanged("Description");
            }
        }

        public string Location_Formatted
        {
            get
            {
                if (!IsPlanetary)
                    return MyTexts.GetString(Localization.MySpaceTexts.ContractScreen_Salvage_Location_Space);
                else
                    return MyTexts.GetString(Localization.MySpaceTexts.ContractScreen_Salvage_Location_Planet);
            }
        }

        public override string Description
        {
            get
            {
                // Id % 10 picks one of ten keys within the family for a space or planet site. For
                // example, Id 23 on a planet uses "ContractScreen_Salvage_PlanetDescription_3".
                if (IsPlanetary)
                    return MyTexts.GetString($"ContractScreen_Salvage_PlanetDescription_{Id % 10}");
                else
                    return MyTexts.GetString($"ContractScreen_Salvage_Description_{Id % 10}");
            }
        }

        public override void Init(MyObjectBuilder_Contract ob, bool showFactionIcons = true)
        {
            if (ob is MyObjectBuilder_ContractSalvage)
            {
                var h = ob as MyObjectBuilder_ContractSalvage;
                GridDistance = h.GridDistance;
                // A planet entity id of 0 means the grid is in space.
                IsPlanetary = h.PlanetEntityId != 0;
            }

            base.Init(ob, showFactionIcons);
        }
    }
}
