using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using Sandbox.Game.Screens.Models;
using Sandbox.Game.World;
using VRage.Game.ObjectBuilders.Components.Contracts;

namespace Sandbox.Game.Screens.ViewModels
{
	/// <summary>
	/// Active contracts tab of the trade ledger: one model for each of the local player's active
	/// contracts, of the class whose descriptor names the contract's builder type.
	/// </summary>
	public class MyContractsActiveViewModel : MyViewModelBase
	{
		private static Dictionary<Type, Type> m_modelTypes;

		private ObservableCollection<MyContractModel> m_activeContracts = new ObservableCollection<MyContractModel>();

		public ObservableCollection<MyContractModel> ActiveContracts
		{
			get { return m_activeContracts; }
			set { SetProperty(ref m_activeContracts, value, "ActiveContracts"); }
		}

		public MyContractsActiveViewModel(MyViewModelBase parent)
			: base(parent.ScreenBase)
		{
		}

		public override void InitializeData()
		{
			base.InitializeData();
			var contracts = new ObservableCollection<MyContractModel>();
			foreach (MyObjectBuilder_Contract ob in MySession.Static.LocalPlayerActiveContracts)
			{
				MyContractModel model = CreateModel(ob);
				if (model != null)
					contracts.Add(model);
			}
			ActiveContracts = contracts;
		}

		/// <summary>
		/// A contract whose builder type no model names is left out.
		/// </summary>
		private static MyContractModel CreateModel(MyObjectBuilder_Contract ob)
		{
			if (m_modelTypes == null)
			{
				m_modelTypes = new Dictionary<Type, Type>();
				foreach (Type type in typeof(MyContractModel).Assembly.GetTypes())
				{
					MyContractModelDescriptorAttribute descriptor = type.GetCustomAttribute<MyContractModelDescriptorAttribute>(false);
					if (descriptor != null)
						m_modelTypes[descriptor.Type] = type;
				}
			}
			Type modelType;
			if (!m_modelTypes.TryGetValue(ob.GetType(), out modelType))
				return null;
			var model = (MyContractModel)Activator.CreateInstance(modelType);
			model.Init(ob);
			return model;
		}
	}
}
