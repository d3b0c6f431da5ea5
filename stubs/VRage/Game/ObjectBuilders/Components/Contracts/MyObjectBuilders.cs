// Stand-in for the game's contract object builders: the saved state of a contract, as a loaded world holds it.
using VRage.ObjectBuilders;

namespace VRage.Game.ObjectBuilders.Components.Contracts
{
	public class MyObjectBuilder_Contract : MyObjectBuilder_Base
	{
		public long Id;
	}

	public class MyObjectBuilder_ContractGridHauling : MyObjectBuilder_Contract
	{
		public double DeliverDistance;
		public bool IsPlanetaryDestination;
		public bool IsTriggeredContract;
		public SerializableDefinitionId ContractTypeDefinitionId;
	}

	public class MyObjectBuilder_PvEBountyContract : MyObjectBuilder_Contract
	{
		public double TargetDistance;
	}

	public class MyObjectBuilder_ContractSalvage : MyObjectBuilder_Contract
	{
		public double GridDistance;
		public long PlanetEntityId;
	}

	public class MyObjectBuilder_ContractCondition : MyObjectBuilder_Base
	{
	}

	public class MyObjectBuilder_ContractConditionDeliverGrid : MyObjectBuilder_ContractCondition
	{
	}
}
