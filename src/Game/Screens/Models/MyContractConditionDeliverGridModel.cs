/*
 * An empty model class tied by its descriptor attribute to the deliver-grid contract condition
 * builder; it adds nothing to MyContractConditionModel.
 */
using Sandbox.Game.Screens.ViewModels.Contracts;
using VRage.Game.Entity;
using VRage.Game.ModAPI;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.Game.ObjectBuilders.Components.Faction;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace Sandbox.Game.Screens.Models
{
    [MyContractConditionModelDescriptor(typeof(MyObjectBuilder_ContractConditionDeliverGrid))]
    public class MyContractConditionDeliverGridModel : MyContractConditionModel
    {
    }
}
