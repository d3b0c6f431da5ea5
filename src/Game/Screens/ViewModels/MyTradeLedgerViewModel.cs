/*
 * Composes the trade ledger screen from an active-contracts view model and a market-watch view
 * model. Each child is created with this instance as its parent. Screen close, data initialization
 * and per-frame Update are forwarded to both children before the base behaviour, except Update,
 * which runs the base first. The ledger also keeps the gamepad tab-switch hints in step with the
 * last used input device.
 */
using EmptyKeys.UserInterface.Input;
using VRage;
using VRage.Input;
using VRage.Utils;

namespace Sandbox.Game.Screens.ViewModels;

public class MyTradeLedgerViewModel : MyViewModelBase
{
	private MyContractsActiveViewModel m_activeContractsViewModel;

	private MyMarketWatchViewModel m_marketWatchViewModel;

	private int m_selectedTabIndex;

	private string m_tabControlLeftHelpText;

	private string m_tabControlRightHelpText;

	public MyContractsActiveViewModel ActiveContractsViewModel
	{
		get
		{
			return m_activeContractsViewModel;
		}
		set
		{
			SetProperty(ref m_activeContractsViewModel, value, "ActiveContractsViewModel");
		}
	}

	public MyMarketWatchViewModel MarketWatchViewModel
	{
		get
		{
			return m_marketWatchViewModel;
		}
		set
		{
			SetProperty(ref m_marketWatchViewModel, value, "MarketWatchViewModel");
		}
	}

	/// <summary>
	/// Index of the visible tab, bound two-way; the class itself never reads it.
	/// </summary>
	public int SelectedTabIndex
	{
		get
		{
			return m_selectedTabIndex;
		}
		set
		{
			SetProperty(ref m_selectedTabIndex, value, "SelectedTabIndex");
		}
	}

	public string TabControlLeftHelpText
	{
		get
		{
			return m_tabControlLeftHelpText;
		}
		set
		{
			SetProperty(ref m_tabControlLeftHelpText, value, "TabControlLeftHelpText");
		}
	}

	public string TabControlRightHelpText
	{
		get
		{
			return m_tabControlRightHelpText;
		}
		set
		{
			SetProperty(ref m_tabControlRightHelpText, value, "TabControlRightHelpText");
		}
	}

	public MyTradeLedgerViewModel()
		: base(null)
	{
		ActiveContractsViewModel = new MyContractsActiveViewModel(this);
		MarketWatchViewModel = new MyMarketWatchViewModel(this);
		MyInput.Static.OnJoystickLastUsedChanged += OnJoystickLastUsedChanged;
		UpdateHelpTexts();
	}

	/// <summary>
	/// The children are closed first so that their own subscriptions are released along with this
	/// screen's input subscription.
	/// </summary>
	public override void OnScreenClosed()
	{
		ActiveContractsViewModel?.OnScreenClosed();
		MarketWatchViewModel?.OnScreenClosed();
		MyInput.Static.OnJoystickLastUsedChanged -= OnJoystickLastUsedChanged;
		base.OnScreenClosed();
	}

	public override void InitializeData()
	{
		ActiveContractsViewModel?.InitializeData();
		MarketWatchViewModel?.InitializeData();
		base.InitializeData();
	}

	private void OnJoystickLastUsedChanged()
	{
		UpdateHelpTexts();
	}

	/// <summary>
	/// The tab hints are filled only when a joystick was the last input device; otherwise they are
	/// set to empty strings.
	/// </summary>
	private void UpdateHelpTexts()
	{
		if (MyInput.Static.IsJoystickLastUsed)
		{
			TabControlLeftHelpText = MyTexts.GetString(MyCommonTexts.Gamepad_Help_TabControl_Left);
			TabControlRightHelpText = MyTexts.GetString(MyCommonTexts.Gamepad_Help_TabControl_Right);
		}
		else
		{
			TabControlLeftHelpText = string.Empty;
			TabControlRightHelpText = string.Empty;
		}
	}

	public override void Update()
	{
		base.Update();
		ActiveContractsViewModel?.Update();
		MarketWatchViewModel?.Update();
	}
}
