/*
 * A view model that shows a PvE bounty contract: the distance to its target and a description
 * chosen from the contract Id. Init copies the target distance from the builder, then runs the
 * base setup.
 */
using VRage;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.Utils;

namespace Sandbox.Game.Screens.Models
{
    [MyContractModelDescriptor(typeof(MyObjectBuilder_PvEBountyContract))]
    public class MyContractModelPvEBounty : MyContractModel
    {
        private double m_targetDistance;

        public double TargetDistance
        {
            get { return m_targetDistance; }
            set
            {
                SetProperty(ref m_targetDistance, value);
                // The formatted text is computed from TargetDistance, so bound views are told to
                // refresh it.
                RaisePropertyChanged("TargetDistance_Formatted");
            }
        }

        public string TargetDistance_Formatted
        {
            get
            {
                var stringBuilder = new System.Text.StringBuilder();
                // The distance is cast to float, and the formatter picks the unit that suits its
                // size.
                MyValueFormatter.AppendDistanceInBestUnit((float)TargetDistance, stringBuilder);
                return stringBuilder.ToString();
            }
        }

        public override string Description
        {
            get
            {
                // Id % 10 chooses one of ten localized description keys.
                return MyTexts.GetString($"ContractScreen_PvEBounty_Description_{Id % 10}");
            }
        }

        public override void Init(MyObjectBuilder_Contract ob, bool showFactionIcons = true)
        {
            // Builders of other types skip the copy but still reach base.Init.
            if (ob is MyObjectBuilder_PvEBountyContract)
            {
                var h = ob as MyObjectBuilder_PvEBountyContract;
                TargetDistance = h.TargetDistance;
            }

            base.Init(ob, showFactionIcons);
        }
    }
}
