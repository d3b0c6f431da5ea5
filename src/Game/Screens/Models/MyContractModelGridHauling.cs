/*
 * A view model that shows a grid hauling contract: distance, destination kind, risk level and
 * description text. Init copies these values from the contract's object builder before running the
 * base setup. The risk level comes from the contract type definition, not from the builder. Each
 * formatted property is computed from the stored fields each time it is read.
 */
using VRage;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.Utils;

namespace Sandbox.Game.Screens.Models
{
    [MyContractModelDescriptor(typeof(MyObjectBuilder_ContractGridHauling))]
    public class MyContractModelGridHauling : MyContractModel
    {
        private double m_deliverDistance;
        private int m_riskLevel;
        private bool m_isPlanetary;
        private bool m_isTriggeredContract;

        public double DeliverDistance
        {
            get { return m_deliverDistance; }
            set { SetProperty(ref m_deliverDistance, value); }
        }
        public int RiskLevel
        {
            get { return m_riskLevel; }
            set { SetProperty(ref m_riskLevel, value); }
        }

        public string DeliverDistance_Formatted
        {
            get
            {
                // Below 10 km the distance is shown in whole metres, and from 10 km up in
                // kilometres with one decimal. For example, 9500 gives "9500 m" and 12345 gives
                // "12.3 km". The invariant culture makes the decimal separator a dot.
                if (DeliverDistance < 10000f)
                    return DeliverDistance.ToString("F0", System.Globalization.CultureInfo.InvariantCulture) + " m";
                else
                    return (DeliverDistance / 1000f).ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + " km";
            }
        }

        public bool IsPlanetary
        {
            get { return m_isPlanetary; }
            set 
            { 
                SetProperty(ref m_isPlanetary, value);
                // Destination_Formatted is computed from IsPlanetary, so bound views are told to
                // read it again.
                RaisePropertyChanged("Destination_Formatted");  
            }
        }

        public string Destination_Formatted
        {
            get
            {
                if (!IsPlanetary)
                    return MyTexts.GetString(Localization.MySpaceTexts.ContractScreen_GridHauling_Destination_Space);
                else
                    return MyTexts.GetString(Localization.MySpaceTexts.ContractScreen_GridHauling_Destination_Planet);
            }
        }

        public bool IsTriggeredContract
        {
            get { return m_isTriggeredContract; }
            set { SetProperty(ref m_isTriggeredContract, value); }
        }
        public bool ShowRiskDetails { get { return !IsTriggeredContract; } }

        public string RiskLevel_Formatted
        {
            get
            {
                // Risk levels other than 1 to 3 fall back to the low-risk text. That includes 0,
                // which RiskLevel keeps when Init finds no grid hauling definition.
                switch(RiskLevel)
                {
                    case 1:
                        return MyTexts.GetString(Localization.MySpaceTexts.ContractScreen_GridHauling_Risk_Low);
                    case 2:
                        return MyTexts.GetString(Localization.MySpaceTexts.ContractScreen_GridHauling_Risk_Moderate);
                    case 3:
                        return MyTexts.GetString(Localization.MySpaceTexts.ContractScreen_GridHauling_Risk_High);
                    default:
                        return MyTexts.GetString(Localization.MySpaceTexts.ContractScreen_GridHauling_Risk_Low);
                }
            }
        }

        public override string Description
        {
            get 
            {
                // Id % 10 picks one of ten localized description keys. For example, Id 47 uses the
                // key ending "_7". Triggered contracts use their own family of keys.
                if (IsTriggeredContract)
                    return MyTexts.GetString($"Contract_GridTriggered_Description_{Id % 10}");
                else
                    return MyTexts.GetString($"ContractScreen_GridHauling_Description_{Id % 10}");
            }
        }

        public override void Init(MyObjectBuilder_Contract ob, bool showFactionIcons = true)
        {
            // Fields are copied only for a grid hauling builder. Any other builder still goes
            // through base.Init below.
            if (ob is MyObjectBuilder_ContractGridHauling)
            {
                var dh = ob as MyObjectBuilder_ContractGridHauling;
                DeliverDistance = dh.DeliverDistance;
                IsPlanetary = dh.IsPlanetaryDestination;
                IsTriggeredContract = dh.IsTriggeredContract;
                // RiskLevel is set only when the builder names a contract type and that type
                // resolves to a grid hauling definition. Otherwise RiskLevel keeps its current
                // value.
                if (!dh.ContractTypeDefinitionId.IsNull())
                {
                    if (Sandbox.Definitions.MyDefinitionManager.Static.GetContractType(dh.ContractTypeDefinitionId.SubtypeName) is Sandbox.Definitions.MyContractTypeGridHaulingDefinition gridHaulingType)
                    {
                        RiskLevel = gridHaulingType.RiskSettings.RiskLevel;
                    }
                }
            }

            base.Init(ob, showFactionIcons);
        }
    }
}
