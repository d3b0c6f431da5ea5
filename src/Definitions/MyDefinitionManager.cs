using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using VRage.FileSystem;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace Sandbox.Definitions
{
	/// <summary>
	/// Loads the definitions of the data files and answers for them by id and by type.
	/// </summary>
	public class MyDefinitionManager
	{
		private const string PRELOAD_FILE = "DefinitionsToPreload.sbc";

		private static readonly XNamespace m_xsi = "http://www.w3.org/2001/XMLSchema-instance";

		public static readonly MyDefinitionManager Static = new MyDefinitionManager();

		private readonly Dictionary<MyDefinitionId, MyDefinitionBase> m_definitions = new Dictionary<MyDefinitionId, MyDefinitionBase>();

		private Dictionary<Type, Type> m_definitionTypes;

		/// <summary>
		/// Reads every definition file under the folder; a later definition with the same id
		/// replaces an earlier one.
		/// </summary>
		public void LoadData(string dataPath)
		{
			m_definitions.Clear();
			foreach (string file in MyFileSystem.GetFiles(dataPath, "*.sbc", MySearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
			{
				XDocument document = XDocument.Load(file);
				foreach (XElement element in document.Root.Elements())
				{
					if (element.Attribute(m_xsi + "type") != null)
						LoadDefinition(element, file);
					else
						foreach (XElement child in element.Elements().Where(e => e.Attribute(m_xsi + "type") != null))
							LoadDefinition(child, file);
				}
			}
		}

		private void LoadDefinition(XElement element, string file)
		{
			string typeName = element.Attribute(m_xsi + "type").Value;
			MyObjectBuilderType builderType;
			Type definitionType;
			if (!MyObjectBuilderType.TryParse(typeName, out builderType) || !GetDefinitionTypes().TryGetValue(builderType, out definitionType))
			{
				MyLog.Default.WriteLine("Unknown definition type " + typeName + " in " + file);
				return;
			}

			var serializer = new XmlSerializer(builderType, new XmlRootAttribute(element.Name.LocalName));
			var builder = (MyObjectBuilder_DefinitionBase)serializer.Deserialize(element.CreateReader());
			MyDefinitionBase definition = CreateDefinition(definitionType);
			definition.Init(builder, MyModContext.BaseGame);
			m_definitions[definition.Id] = definition;
		}

		/// <summary>
		/// Each definition class is created through the activator nested in it.
		/// </summary>
		private static MyDefinitionBase CreateDefinition(Type definitionType)
		{
			Type activatorType = definitionType.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic).First(t => typeof(IActivator).IsAssignableFrom(t));
			var activator = (IActivator)Activator.CreateInstance(activatorType, true);
			return (MyDefinitionBase)activator.CreateInstance();
		}

		private Dictionary<Type, Type> GetDefinitionTypes()
		{
			if (m_definitionTypes == null)
			{
				m_definitionTypes = new Dictionary<Type, Type>();
				foreach (Type type in typeof(MyDefinitionManager).Assembly.GetTypes())
					foreach (MyDefinitionTypeAttribute attribute in type.GetCustomAttributes<MyDefinitionTypeAttribute>(false))
						m_definitionTypes[attribute.ObjectBuilderType] = type;
			}
			return m_definitionTypes;
		}

		/// <summary>
		/// The lower-case names of the files that the preload list names for the given type.
		/// </summary>
		public IEnumerable<string> GetPreloadSet(MyObjectBuilder_PreloadFileInfo.PreloadType type)
		{
			string path = Path.Combine(MyModContext.BaseGame.ModPathData, PRELOAD_FILE);
			var serializer = new XmlSerializer(typeof(MyObjectBuilder_PreloadFileInfo), new XmlRootAttribute("File"));
			return XDocument.Load(path).Descendants("File")
				.Select(e => (MyObjectBuilder_PreloadFileInfo)serializer.Deserialize(e.CreateReader()))
				.Where(f => f.Type == type)
				.Select(f => f.Name.ToLower());
		}

		public T GetDefinition<T>(MyDefinitionId id) where T : MyDefinitionBase
		{
			MyDefinitionBase definition;
			m_definitions.TryGetValue(id, out definition);
			return definition as T;
		}

		public IEnumerable<MyDefinitionBase> GetAllDefinitions()
		{
			return m_definitions.Values;
		}

		public IEnumerable<T> GetDefinitionsOfType<T>() where T : MyDefinitionBase
		{
			return m_definitions.Values.OfType<T>();
		}

		/// <summary>
		/// The loaded definition of the type with the subtype, whatever its type id.
		/// </summary>
		public T GetDefinition<T>(string subtypeName) where T : MyDefinitionBase
		{
			return GetDefinitionsOfType<T>().FirstOrDefault(d => d.Id.SubtypeName == subtypeName);
		}

		/// <summary>
		/// The loot bag definition whose subtype is the name of the grid size.
		/// </summary>
		public MyLootBagDefinition GetLootBagDefinition(MyCubeSize size)
		{
			return GetDefinition<MyLootBagDefinition>(new MyDefinitionId(typeof(MyObjectBuilder_LootBagDefinition), size.ToString()));
		}

		/// <summary>
		/// The gamepad scheme with the given subtype name, or null.
		/// </summary>
		public MyControllerSchemeDefinition GetControllerScheme(string name)
		{
			return GetDefinition<MyControllerSchemeDefinition>(name);
		}

		/// <summary>
		/// The gamepad schemes that a player may pick: the public ones.
		/// </summary>
		public IEnumerable<MyControllerSchemeDefinition> GetControllerSchemesSelectable()
		{
			return GetDefinitionsOfType<MyControllerSchemeDefinition>().Where(s => s.Public);
		}

		public IEnumerable<T> GetAllDefinitions<T>() where T : MyDefinitionBase
		{
			return GetDefinitionsOfType<T>();
		}

		public IEnumerable<MyPhysicalItemDefinition> GetPhysicalItemDefinitions()
		{
			return GetDefinitionsOfType<MyPhysicalItemDefinition>();
		}

		/// <summary>
		/// The contract type of that subtype, whatever its builder type.
		/// </summary>
		public MyContractTypeDefinition GetContractType(string subtypeName)
		{
			return GetDefinition<MyContractTypeDefinition>(subtypeName);
		}
	}
}
