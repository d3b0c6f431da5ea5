// Stand-in for the engine's definition object builders: plain data classes that the data files deserialize into.
using System.Collections.Generic;
using System.Xml.Serialization;
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.ObjectBuilders;
using VRageMath;

namespace VRage.Game.ObjectBuilders.Definitions
{
	/// <summary>
	/// Empty here, unlike the game's builder, which holds emote fields; the same goes for the empty
	/// builders below.
	/// </summary>
	public class MyObjectBuilder_EmoteDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_FactionDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_FactionNameDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_FactionTypeDefinition : MyObjectBuilder_DefinitionBase
	{
		[XmlArrayItem("Item")]
		public SerializableDefinitionId[] OffersList;
		[XmlArrayItem("Item")]
		public SerializableDefinitionId[] OrdersList;
	}

	public class MyObjectBuilder_GasProperties : MyObjectBuilder_DefinitionBase
	{
		public bool CanPlayerOffer;
	}

	public class MyObjectBuilder_GhostCharacterDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_GpsCollectionDefinition : MyObjectBuilder_DefinitionBase { }
}
