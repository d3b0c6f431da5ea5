/*
 * Drives a market-watch screen. The player picks a listing type and an item from a filtered
 * catalogue of physical items and gases, sends a market query through the local player, and
 * browses up to 50 priced results. Those results can be sorted, copied to the clipboard as GPS
 * data or added as GPS markers. RefreshStoreItems rebuilds the item list whenever the search text,
 * listing type or filter changes; OnSearch sends the request and OnRequestMarketWatchItems fills
 * SearchResults when the callback arrives. Data-grid column clicks and a cycling sort command both
 * sort through the static Sort. Help texts follow the last-used input device through an MyInput
 * event that is subscribed in the constructor and unsubscribed in OnScreenClosed.
 */
using EmptyKeys.UserInterface.Input;
using Sandbox.Definitions;
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Localization;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.Screens.Models;
using Sandbox.Game.SessionComponents;
using Sandbox.Game.Utils;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using VRage;
using VRage.Game;
using VRage.Input;
using VRage.Utils;
using VRageMath;
using SortDirection = EmptyKeys.UserInterface.ListSortDirection;

namespace Sandbox.Game.Screens.ViewModels
{
	public class MyMarketWatchViewModel : MyViewModelBase
	{
		private bool m_isSearching;
		private bool m_isSearchButtonEnabled;
		/// <summary>
		/// Checked by OnSearch as a guard and reset to zero when results arrive; nothing shown here
		/// increments it.
		/// </summary>
		private int m_pendingRequests;
		private ICommand m_searchCommand;
		private ICommand m_cancelSearchCommand;
		private ICommand m_resetCommand;
		private ICommand m_filterCommand;
		/// <summary>
		/// Upper bound on the number of results kept after sorting in OnRequestMarketWatchItems.
		/// </summary>
		private static readonly int MAX_ITEMS_RESULT = 50;
		private ICommand m_clearSearchText;

		private ObservableCollection<MyOrderItemModel> m_storeItems = new ObservableCollection<MyOrderItemModel>();
		private ObservableCollection<MyMarketWatchItemModel> m_searchResults;
		private string m_searchText;
		private MyMarketWatchItemModel m_selectedMarketItem;
		private string m_searchHelpText;
		private string m_copyToClipboardHelpText;
		private string m_createGpsMarkerHelpText;
		private string m_backHelpText;
		private MyOrderItemModel m_selectedStoreItem;
		private List<string> m_listingTypes;
		private int m_selectedListingTypesIndex;
		private bool m_isSearchLabelVisible;
		private bool m_isPlayerStoresSearchEnabled;
		private string m_nextUpdateTimer;
		private bool m_showNextUpdateTimer;
		private MySessionComponentEconomy m_economyComponent;
		private string m_listedItem;
		/// <summary>
		/// Stays null until a grid column is sorted. Sort treats null like descending, because only
		/// an explicit Ascending takes the ascending branch.
		/// </summary>
		private SortDirection? m_sortDirection;
		/// <summary>
		/// Starts at PricePerUnit and is put back to it by every new search and by reset.
		/// SortModeText shows this value.
		/// </summary>
		private SortBy m_sortMode = SortBy.PricePerUnit;
		/// <summary>
		/// Union of the offer lists of all faction type definitions, filled once in the
		/// constructor. RefreshStoreItems uses it to admit items that players cannot offer
		/// directly.
		/// </summary>
		private HashSet<MyDefinitionId> m_factionTypesOfferItems = new HashSet<MyDefinitionId>();
		/// <summary>
		/// Union of the order lists of all faction type definitions, used the same way for the
		/// order listing type.
		/// </summary>
		private HashSet<MyDefinitionId> m_factionTypesOrderItems = new HashSet<MyDefinitionId>();
		private string m_sortModeText;

		private List<string> m_searchMessageLines;

		public string SearchText
		{
			get
			{
				return m_searchText;
			}
			set
			{
				SetProperty<string>(ref m_searchText, value, "SearchText");
				// The placeholder label is visible only while the box is empty or null, so
				// whitespace alone already hides it.
				IsSearchLabelVisible = string.IsNullOrEmpty(m_searchText);
				// Whitespace-only or empty text does not refresh the list here. Callers that clear
				// the text, such as OnClearSearchText and OnResetSearch, therefore call
				// RefreshStoreItems themselves.
				if (!string.IsNullOrWhiteSpace(m_searchText))
				{
					RefreshStoreItems();
				}
			}
		}

		public ObservableCollection<MyMarketWatchItemModel> SearchResults
		{
			get
			{
				return m_searchResults;
			}
			set
			{
				SetProperty<ObservableCollection<MyMarketWatchItemModel>>(ref m_searchResults, value, "SearchResults");
			}
		}

		public bool IsSearching
		{
			get
			{
				return m_isSearching;
			}
			set
			{
				SetProperty(ref m_isSearching, value, "IsSearching");
				// IsSearchMessageVisible is derived, so bindings need an explicit notification
				// whenever a related value changes.
				RaisePropertyChanged("IsSearchMessageVisible");
			}
		}

		public bool IsSearchMessageVisible
		{
			// GetMessageLines returns null for an empty message, and OnSearch and
			// OnRequestMarketWatchItems set null to hide the message.
			get { return SearchMessageLines != null; }
		}

		/// <summary>
		/// Command for searching for orders or offers
		/// </summary>
		public ICommand SearchCommand
		{
			get
			{
				return m_searchCommand;
			}
			set
			{
				SetProperty(ref m_searchCommand, value, "SearchCommand");
			}
		}

		public ICommand CancelSearchCommand
		{
			get
			{
				return m_cancelSearchCommand;
			}
			set
			{
				SetProperty(ref m_cancelSearchCommand, value, "CancelSearchCommand");
			}
		}

		public string SearchHelpText
		{
			get
			{
				return m_searchHelpText;
			}
			set
			{
				SetProperty(ref m_searchHelpText, value, "SearchHelpText");
			}
		}

		public string CopyToClipboardHelpText
		{
			get
			{
				return m_copyToClipboardHelpText;
			}
			set
			{
				SetProperty(ref m_copyToClipboardHelpText, value, "CopyToClipboardHelpText");
			}
		}

		public string CreateGpsMarkerHelpText
		{
			get
			{
				return m_createGpsMarkerHelpText;
			}
			set
			{
				SetProperty(ref m_createGpsMarkerHelpText, value, "CreateGpsMarkerHelpText");
			}
		}

		public string BackHelpText
		{
			get
			{
				return m_backHelpText;
			}
			set
			{
				SetProperty(ref m_backHelpText, value, "BackHelpText");
			}
		}

		public MyMarketWatchItemModel SelectedMarketItem
		{
			get { return m_selectedMarketItem; }
			set
			{
				SetProperty<MyMarketWatchItemModel>(ref m_selectedMarketItem, value, "SelectedMarketItem");
				// Both derived flags depend on the selection, so they are re-raised together with
				// it.
				RaisePropertyChanged("IsItemSelected");
				RaisePropertyChanged("IsSearchHelpVisible");
			}
		}

		public bool IsItemSelected
		{
			get { return SelectedMarketItem != null; }
		}

		public bool IsSearchHelpVisible
		{
			get { return !IsItemSelected; }
		}

		/// <summary>
		/// Command for copying the result details to clipboard
		/// </summary>
		public ICommand CopyToClipboardCommand { get; private set; }

		/// <summary>
		/// Command for creating a GPS marker at the selected result location
		/// </summary>
		public ICommand CreateGPSMarkerCommand { get; private set; }

		public ObservableCollection<MyOrderItemModel> StoreItems
		{
			get { return m_storeItems; }
			set
			{
				SetProperty(ref m_storeItems, value, "StoreItems");
			}
		}


		public MyOrderItemModel SelectedStoreItem
		{
			get { return m_selectedStoreItem; }
			set
			{
				SetProperty(ref m_selectedStoreItem, value, "SelectedStoreItem");
				// A search needs a chosen catalogue item, so clearing the selection also disables
				// the search button.
				IsSearchButtonEnabled = m_selectedStoreItem != null;
			}
		}

		/// <summary>
		/// Command for resetting the search criteria to defaults
		/// </summary>
		public ICommand ResetCommand
		{
			get
			{
				return m_resetCommand;
			}
			set
			{
				SetProperty(ref m_resetCommand, value, "ResetCommand");
			}
		}

		/// <summary>
		/// Property for holding all available listing types (orders, offers, etc.)
		/// </summary>
		public List<string> ListingTypes
		{
			get
			{
				return m_listingTypes;
			}
			set
			{
				SetProperty(ref m_listingTypes, value, "ListingTypes");
			}
		}

		/// <summary>
		/// Indicates which listing type is selected
		/// </summary>
		public int SelectedListingTypesIndex
		{
			get
			{
				return m_selectedListingTypesIndex;
			}
			set
			{
				SetProperty(ref m_selectedListingTypesIndex, value, "SelectedListingTypesIndex");
				// Runs on every assignment, even when the index is unchanged, because the call
				// comes after SetProperty unconditionally. Index 0 lists orderable items; any
				// other index lists offerable items, and index 1 also adds gases.
				RefreshStoreItems();
			}
		}

		public bool IsSearchLabelVisible
		{
			get { return m_isSearchLabelVisible; }
			set { SetProperty(ref m_isSearchLabelVisible, value, "IsSearchLabelVisible"); }
		}

		public ICommand FilterCommand
		{
			get { return m_filterCommand; }
			set { SetProperty(ref m_filterCommand, value, "FilterCommand"); }
		}

		public ICommand ClearSearchText
		{
			get { return m_clearSearchText; }
			set { SetProperty(ref m_clearSearchText, value, "ClearSearchText"); }
		}

		public bool IsPlayerStoresSearchEnabled
		{
			get { return m_isPlayerStoresSearchEnabled; }
			set { SetProperty(ref m_isPlayerStoresSearchEnabled, value, "IsPlayerStoresSearchEnabled"); }
		}

		public bool ShowNextUpdateTimer
		{
			get { return m_showNextUpdateTimer; }
			set { SetProperty(ref m_showNextUpdateTimer, value, "ShowNextUpdateTimer"); }
		}

		public string NextUpdateTimer
		{
			get { return m_nextUpdateTimer; }
			set { SetProperty(ref m_nextUpdateTimer, value, "NextUpdateTimer"); }
		}

		public string ListedItem
		{
			get { return m_listedItem; }
			set { SetProperty(ref m_listedItem, value, "ListedItem"); }
		}

		public ICommand SortResultCommand { get; set; }

		public ICommand SwitchSortCommand { get; private set; }

		public string SortModeText
		{
			get { return m_sortModeText; }
			set { SetProperty(ref m_sortModeText, value, "SortModeText"); }
		}

		public List<string> SearchMessageLines
		{
			get { return m_searchMessageLines; }
			set
			{
				SetProperty(ref m_searchMessageLines, value, "SearchMessageLines");
				RaisePropertyChanged("IsSearchMessageVisible");
			}
		}

		public bool IsSearchButtonEnabled
		{
			get { return m_isSearchButtonEnabled; }
			set { SetProperty(ref m_isSearchButtonEnabled, value, "IsSearchButtonEnabled"); }
		}

		/// <summary>
		/// The numeric order matters: OnSwitchSortOffers cycles by adding one and wraps after
		/// PricePerUnit. The names must equal the column SortMemberPath strings matched in Sort and
		/// the suffixes of the "MarketWatchTab_Column_" text keys.
		/// </summary>
		private enum SortBy
		{
			FactionName = 0,
			Distance = 1,
			Amount = 2,
			PricePerUnit = 3
		}

		#region Constructor
		public MyMarketWatchViewModel(MyViewModelBase parent) : base(parent.ScreenBase)
		{
			SearchResults = new ObservableCollection<MyMarketWatchItemModel>();
			SearchCommand = new RelayCommand(OnSearch);
			ResetCommand = new RelayCommand(OnResetSearch);
			CopyToClipboardCommand = new RelayCommand(OnCopyToClipboard);
			CreateGPSMarkerCommand = new RelayCommand(OnCreateGPSMarker);
			SearchMessageLines = GetMessageLines(VRage.MyTexts.GetString(MySpaceTexts.MarketWatchTab_SearchMessage_Help));
			FilterCommand = new RelayCommand(OnFilter);
			ClearSearchText = new RelayCommand(OnClearSearchText);
			SortResultCommand = new RelayCommand<EmptyKeys.UserInterface.Controls.DataGridSortingEventArgs>(OnSortResultCommand);
			SwitchSortCommand = new RelayCommand(OnSwitchSortOffers);

			// Must stay paired with the unsubscription in OnScreenClosed so the static input
			// object does not keep calling this view model after the screen closes.
			MyInput.Static.OnJoystickLastUsedChanged += OnJoystickLastUsedChanged;
			UpdateHelpTexts();

			m_economyComponent = MySession.Static.GetComponent<MySessionComponentEconomy>();

			// Merges the offer and order lists of every faction type into the two sets. Duplicates
			// across faction types collapse into one entry.
			foreach (MyFactionTypeDefinition def in MyDefinitionManager.Static.GetAllDefinitions<MyFactionTypeDefinition>())
			{
				foreach (var off in def.OffersList) m_factionTypesOfferItems.Add(off);
				foreach (var ord in def.OrdersList) m_factionTypesOrderItems.Add(ord);
			}

			// RefreshListedItem reads SelectedStoreItem, so before any selection it shows the N/A
			// text.
			RefreshListedItem();
			SetDefaultSortModeText();
		}

		private List<string> GetMessageLines(string message)
		{
			// A null result is what makes IsSearchMessageVisible false.
			if (string.IsNullOrEmpty(message))
			{
				return null;
			}
			// "\r\n" is listed first so a Windows line break splits once rather than leaving an
			// empty entry. StringSplitOptions.None keeps blank lines, so "a\n\nb" gives three
			// lines.
			return new List<string>(message.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None));
		}

		private void SetDefaultSortModeText()
		{
			// The hint always names PricePerUnit, whatever m_sortMode holds, and is only set while
			// a joystick is the last-used device.
			if (IsJoystickLastUsed)
			{
				SortModeText = MyTexts.GetString("StoreScreen_Help_SortBy") + MyTexts.GetString("MarketWatchTab_Column_" + SortBy.PricePerUnit);
			}
		}

		private void OnSwitchSortOffers(object obj)
		{
			// Steps to the next enum value and wraps: Amount (2) becomes PricePerUnit (3), and the
			// next step gives 4, which exceeds 3, so it becomes FactionName (0).
			m_sortMode = (SortBy)((int)m_sortMode + 1);
			if ((int)m_sortMode > (int)SortBy.PricePerUnit)
			{
				m_sortMode = SortBy.FactionName;
			}
			// Reuses the direction last chosen from a column header. While none has been chosen,
			// the sort is descending.
			SortResult(SearchResults);
		}

		private void SortResult(ObservableCollection<MyMarketWatchItemModel> toSort)
		{
			// The LINQ query is lazy, but the new collection copies it fully before SearchResults
			// is replaced, so it reads the old results.
			var sorted = Sort(toSort, m_sortMode.ToString(), m_sortDirection);
			SearchResults = new ObservableCollection<MyMarketWatchItemModel>(sorted);
			SortModeText = MyTexts.GetString("StoreScreen_Help_SortBy") + MyTexts.GetString("MarketWatchTab_Column_" + m_sortMode);
		}

		private void OnSortResultCommand(EmptyKeys.UserInterface.Controls.DataGridSortingEventArgs sortingArgs)
		{
			if (SearchResults == null)
			{
				return;
			}
			IEnumerable<MyMarketWatchItemModel> sorted = SortItems(SearchResults, sortingArgs);
			// A missing column or missing SortMemberPath becomes an empty string, which leaves
			// m_sortMode unchanged.
			string sortColumn = sortingArgs.Column?.SortMemberPath ?? string.Empty;
			// Keeps m_sortMode in step with the clicked column so later cycling starts from it. An
			// unparseable path falls back to PricePerUnit after TryParse has reset the field.
			if (!string.IsNullOrEmpty(sortColumn) && !Enum.TryParse(sortColumn, out m_sortMode))
			{
				m_sortMode = SortBy.PricePerUnit;
			}
			// Read after SortItems has toggled it, so the stored direction is the one just
			// applied.
			m_sortDirection = sortingArgs.Column?.SortDirection;
			SearchResults = new ObservableCollection<MyMarketWatchItemModel>(sorted);
		}

		private IEnumerable<MyMarketWatchItemModel> SortItems(ObservableCollection<MyMarketWatchItemModel> searchResults, EmptyKeys.UserInterface.Controls.DataGridSortingEventArgs sortingArgs)
		{
			EmptyKeys.UserInterface.Controls.DataGridColumn column = sortingArgs.Column;
			// Toggles the column's own direction: an unsorted or descending column becomes
			// ascending, and an ascending one becomes descending. The first click on a column
			// therefore sorts ascending.
			if (column.SortDirection == null || column.SortDirection == SortDirection.Descending)
			{
				column.SortDirection = SortDirection.Ascending;
			}
			else
			{
				column.SortDirection = SortDirection.Descending;
			}
			return Sort(searchResults, column.SortMemberPath, column.SortDirection);
		}

		/// <summary>
		/// Dispatches on the column name to a stable OrderBy or OrderByDescending on the matching
		/// property. Any sort order other than Ascending, including null, sorts descending, and an
		/// unrecognised column name returns null.
		/// </summary>
		private static IEnumerable<MyMarketWatchItemModel> Sort(ObservableCollection<MyMarketWatchItemModel> toSort, string column, SortDirection? sortOrder)
		{
			IEnumerable<MyMarketWatchItemModel> sorted = null;
			switch (column)
			{
				case "FactionName":
					if (sortOrder == SortDirection.Ascending)
					{
						sorted = toSort.OrderBy(u => u.FactionName);
					}
					else
					{
						sorted = toSort.OrderByDescending(u => u.FactionName);
					}
					break;
				case "Amount":
					if (sortOrder == SortDirection.Ascending)
					{
						sorted = toSort.OrderBy(u => u.Amount);
					}
					else
					{
						sorted = toSort.OrderByDescending(u => u.Amount);
					}
					break;
				case "Distance":
					if (sortOrder == SortDirection.Ascending)
					{
						sorted = toSort.OrderBy(u => u.Distance);
					}
					else
					{
						sorted = toSort.OrderByDescending(u => u.Distance);
					}
					break;
				case "PricePerUnit":
					if (sortOrder == SortDirection.Ascending)
					{
						sorted = toSort.OrderBy(u => u.PricePerUnit);
					}
					else
					{
						sorted = toSort.OrderByDescending(u => u.PricePerUnit);
					}
					break;
				default:
					break;
			}
			return sorted;
		}

		private void OnClearSearchText(object obj)
		{
			// The SearchText setter skips refreshing for empty text, so the refresh below is
			// needed to restore the unfiltered list.
			SearchText = string.Empty;
			RefreshStoreItems();
		}

		private void OnFilter(object obj)
		{
			RefreshStoreItems();
		}

		public override void InitializeData()
		{
			base.InitializeData();
			// This first refresh runs with the default index 0. Assigning
			// SelectedListingTypesIndex below refreshes again, because that setter always calls
			// RefreshStoreItems.
			RefreshStoreItems();
			List<string> list = new List<string>();
			list.Add(MyTexts.GetString(MySpaceTexts.MarketWatchTab_Listing_Type_Order));
			list.Add(MyTexts.GetString(MySpaceTexts.MarketWatchTab_Listing_Type_Offer));
			ListingTypes = list;
			SelectedListingTypesIndex = 0;
			IsPlayerStoresSearchEnabled = true;
		}

		/// <summary>
		/// Rebuilds the catalogue from the definitions. Items must be public, enabled and contain
		/// the search text case-insensitively, and must be tradable for the current listing type.
		/// Each call creates new models, so the previous selection is matched by definition id and
		/// swapped for the new instance.
		/// </summary>
		private void RefreshStoreItems()
		{
			MyOrderItemModel selectedResult = SelectedStoreItem;
			List<MyOrderItemModel> list = new List<MyOrderItemModel>();
			var physItems = MyDefinitionManager.Static.GetPhysicalItemDefinitions();
			bool selectedFound = false;
			foreach (MyPhysicalItemDefinition phys in physItems)
			{
				// An empty or whitespace search text matches every item.
				if (phys.Public && phys.Enabled
					&& (string.IsNullOrWhiteSpace(SearchText) || phys.DisplayNameText.Contains(SearchText, StringComparison.InvariantCultureIgnoreCase)))
				{
					if (SelectedListingTypesIndex == 0)
					{
						// Show components which can be ordered by players
						if (phys.CanPlayerOrder || (phys.MaximumOrderAmount > 0 && m_factionTypesOrderItems.Contains(phys.Id)))
						{
							var storeItem = new MyOrderItemModel(phys);
							list.Add(storeItem);
							if (selectedResult?.ItemDefinition != null && phys.Id == selectedResult.ItemDefinition.Id)
							{
								selectedFound = true;
								selectedResult = storeItem;
							}
						}
					}
					else
					{
						// Show components which can be sold by stations
						if (phys.CanPlayerOffer || (phys.MaximumOfferAmount > 0 && m_factionTypesOfferItems.Contains(phys.Id)))
						{
							var storeItem = new MyOrderItemModel(phys);
							list.Add(storeItem);
							if (selectedResult?.ItemDefinition != null && phys.Id == selectedResult.ItemDefinition.Id)
							{
								selectedFound = true;
								selectedResult = storeItem;
							}
						}
					}
				}
			}
			// Add gas definitions
			if (SelectedListingTypesIndex == 1)
			{
				// Gases are listed only for the offer type at index 1 and only when players can
				// offer them; they have no faction-list fallback.
				var gasDefinitions = MyDefinitionManager.Static.GetDefinitionsOfType<MyGasProperties>();
				foreach (MyGasProperties gas in gasDefinitions)
				{
					if (gas.Public && gas.Enabled && gas.CanPlayerOffer)
					{
						if (string.IsNullOrWhiteSpace(SearchText) || gas.DisplayNameText.Contains(SearchText, StringComparison.InvariantCultureIgnoreCase))
						{
							var storeItem = new MyOrderItemModel(gas, string.Empty);
							list.Add(storeItem);
							if (selectedResult?.GasDefinition != null && gas.Id == selectedResult.GasDefinition.Id)
							{
								selectedFound = true;
								selectedResult = storeItem;
							}
						}
					}
				}
			}
			// Sorted by display name ignoring case, so the list order does not depend on
			// definition order.
			list.SortNoAlloc((x, y) => string.Compare(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase));
			StoreItems = new ObservableCollection<MyOrderItemModel>(list);
			// A single match is auto-selected, for example when the search narrows the list to one
			// item. If the old selection is not found and the list does not have exactly one item,
			// SelectedStoreItem is left as it was.
			if (list.Count == 1)
			{
				SelectedStoreItem = list[0];
			}
			else if (selectedFound)
			{
				SelectedStoreItem = selectedResult;
			}
		}

		private void RefreshListedItem()
		{
			// Builds the label by appending the selected item's name, or the N/A text, to the
			// localized prefix.
			string listed = VRage.MyTexts.GetString(MySpaceTexts.MarketWatchTab_Listed_Item);
			if (SelectedStoreItem != null)
			{
				listed += SelectedStoreItem.Name;
			}
			else
			{
				listed += VRage.MyTexts.GetString(MySpaceTexts.MarketWatchTab_Listed_Item_NA);
			}

			ListedItem = listed;
		}

		public override void OnScreenClosed()
		{
			MyInput.Static.OnJoystickLastUsedChanged -= OnJoystickLastUsedChanged;
			base.OnScreenClosed();
		}

		private void OnJoystickLastUsedChanged()
		{
			UpdateHelpTexts();
		}

		private void UpdateHelpTexts()
		{
			// On a gamepad the button hints and the default sort hint are shown; with mouse and
			// keyboard the hints are blanked.
			if (MyInput.Static.IsJoystickLastUsed)
			{
				SearchHelpText = MyTexts.GetString(MySpaceTexts.MarketWatchTab_Help_Search);
				CopyToClipboardHelpText = MyTexts.GetString(MySpaceTexts.MarketWatchTab_Help_CopyToClipboard);
				CreateGpsMarkerHelpText = MyTexts.GetString(MySpaceTexts.MarketWatchTab_Help_CreateGPSMarker);
				BackHelpText = MyTexts.GetString(MySpaceTexts.MarketWatchTab_Help_Back);
				SetDefaultSortModeText();
			}
			else
			{
				SearchHelpText = string.Empty;
				CopyToClipboardHelpText = string.Empty;
				CreateGpsMarkerHelpText = string.Empty;
				BackHelpText = string.Empty;
			}
		}

		private void OnResetSearch(object obj)
		{
			// Assigning the index triggers a refresh, and the selection is cleared after it so the
			// refresh cannot restore the old item.
			SelectedListingTypesIndex = 0;
			SelectedStoreItem = null;
			IsSearchButtonEnabled = false;
			SearchText = string.Empty;
			SearchResults.Clear();
			SearchMessageLines = GetMessageLines(VRage.MyTexts.GetString(MySpaceTexts.MarketWatchTab_SearchMessage_Help));
			// Explicit refresh, since setting SearchText to empty does not refresh. It must run
			// before RefreshListedItem so the label reflects any auto-selection made here.
			RefreshStoreItems();
			IsPlayerStoresSearchEnabled = true;
			RefreshListedItem();
			m_sortMode = SortBy.PricePerUnit;
			SetDefaultSortModeText();
		}

		private void OnCopyToClipboard(object obj)
		{
			if (SelectedMarketItem == null)
			{
				return;
			}
			MyMarketWatchItemModel model = SelectedMarketItem;
			string desc = GetGpsDescription(model);
			var gps = CreateGps(model, desc);
			// Produces the same GPS data and description as the marker command, but only places it
			// on the clipboard.
			gps.ToClipboard();
		}

		private void OnCreateGPSMarker(object obj)
		{
			if (SelectedMarketItem == null)
			{
				return;
			}
			MyMarketWatchItemModel model = SelectedMarketItem;
			string desc = GetGpsDescription(model);
			MyGps gps = CreateGps(model, desc);

			long localId = MySession.Static.LocalPlayerId;
			// The lookup uses the hash computed in CreateGps. If the local player already has a
			// GPS with that hash, it is modified rather than added a second time.
			if (MySession.Static.Gpss.GetGps(localId, gps.Hash) == null)
			{
				MySession.Static.Gpss.SendAddGpsRequest(localId, ref gps, 0L, true);
			}
			else
			{
				MySession.Static.Gpss.SendModifyGpsRequest(localId, gps);
			}
		}

		private static MyGps CreateGps(MyMarketWatchItemModel item, string desc)
		{
			// Prefers the station name and falls back to the store name when the station name is
			// null or whitespace. GetGpsDescription uses the same rule.
			string storeName = string.IsNullOrWhiteSpace(item.StationName) ? item.StoreName : item.StationName;
			MyGps gps = new MyGps
			{
				Name = storeName,
				Description = desc,
				Coords = item.Position,
				ShowOnHud = true
			};
			// Recomputes Hash after the fields are set, so OnCreateGPSMarker can look up an
			// existing marker by it.
			gps.UpdateHash();
			return gps;
		}

		private static string GetGpsDescription(MyMarketWatchItemModel item)
		{
			string format = VRage.MyTexts.GetString(MySpaceTexts.MarketWatchTab_GPS_Description);
			string action = item.IsOffer ?
				VRage.MyTexts.GetString(MySpaceTexts.StoreBlockView_OfferItem) :
				VRage.MyTexts.GetString(MySpaceTexts.StoreBlockView_OrderItem);
			string storeName = string.IsNullOrWhiteSpace(item.StationName) ? item.StoreName : item.StationName;
			// The localized format receives, in order, the action (offer or order), the store or
			// station name, the item name and the formatted price per unit.
			return string.Format(format, action, storeName, item.Name, item.PricePerUnitFormatted);
		}

		private void OnSearch(object obj)
		{
			// A search already in flight, or no chosen item, clears the results and shows the help
			// message instead of sending another request.
			if (SelectedStoreItem == null || IsSearching || m_pendingRequests > 0)
			{
				SearchResults.Clear();
				SearchMessageLines = GetMessageLines(VRage.MyTexts.GetString(MySpaceTexts.MarketWatchTab_SearchMessage_Help));
				return;
			}
			m_sortMode = SortBy.PricePerUnit;
			IsSearching = true;
			// Hides any message while waiting; OnRequestMarketWatchItems sets it again if nothing
			// comes back.
			SearchMessageLines = null;
			SearchResults.Clear();
			RefreshListedItem();
			// The flag sent with the request is true when the first listing type is selected.
			bool areOffers = SelectedListingTypesIndex == 0;
			if (SelectedStoreItem.ItemDefinition != null)
			{
				// The request is answered through the OnRequestMarketWatchItems callback, which
				// ends the IsSearching state.
				MySession.Static.LocalHumanPlayer.RequestMarketWatchItems(OnRequestMarketWatchItems, SelectedStoreItem.ItemDefinition.Id, areOffers, IsPlayerStoresSearchEnabled);
			}
			else if (SelectedStoreItem.GasDefinition != null)
			{
				MySession.Static.LocalHumanPlayer.RequestMarketWatchItems(OnRequestMarketWatchItems, SelectedStoreItem.GasDefinition.Id, areOffers, IsPlayerStoresSearchEnabled);
			}
		}

		private void OnRequestMarketWatchItems(List<MyMarketWatchItem> resultItems, double lastEconomyTick)
		{
			IsSearching = false;

			m_pendingRequests = 0;

			if (m_economyComponent != null)
			{
				// Stores the tick from the response so that Update can show the countdown to the
				// next economy update. The timer appears only when the session has the economy
				// enabled.
				m_economyComponent.LastEconomyTick = lastEconomyTick;
				ShowNextUpdateTimer = MySession.Static.Settings.EnableEconomy;
			}
			
			SearchResults.Clear();
			List<MyMarketWatchItemModel> list = new List<MyMarketWatchItemModel>();
			foreach (MyMarketWatchItem item in resultItems)
			{
				MyMarketWatchItemModel model = new MyMarketWatchItemModel(item);
				// Invalid models are dropped before sorting and truncation, so they do not use up
				// any of the result slots.
				if (model.IsValid)
				{
					model.SetStoreItemTypeData(item.StoreItem, item.OfferBonus, item.OrderBonus);
					list.Add(model);
				}
			}
			// The first listing type lists the highest price first and the other lists the lowest
			// price first, so the truncation below keeps the best-priced entries.
			if (SelectedListingTypesIndex == 0)
			{
				list.SortNoAlloc((x, y) => y.PricePerUnit.CompareTo(x.PricePerUnit));
			}
			else
			{
				list.SortNoAlloc((x, y) => x.PricePerUnit.CompareTo(y.PricePerUnit));
			}

			if (list.Count > MAX_ITEMS_RESULT)
			{
				// Keeps the first MAX_ITEMS_RESULT entries: with 73 results this removes 23 items
				// starting at index 50.
				list.RemoveRange(MAX_ITEMS_RESULT, list.Count - MAX_ITEMS_RESULT);
			}

			SearchResults = new ObservableCollection<MyMarketWatchItemModel>(list);
			// An empty result shows the no-results message, and a non-empty one hides the message
			// by setting null.
			SearchMessageLines = SearchResults.Count == 0 ? 
				GetMessageLines(VRage.MyTexts.GetString(MySpaceTexts.MarketWatchTab_SearchMessage_NoResults)) : null;
			
			// The results were just sorted by price, so the gamepad sort hint is reset to
			// PricePerUnit to match.
			SetDefaultSortModeText();
		}

		public override void Update()
		{
			base.Update();
			if (m_economyComponent != null)
			{
				StringBuilder sb = new StringBuilder(VRage.MyTexts.GetString(MySpaceTexts.StoreBlockView_TimeRemainingEconomyUpdate) + " ");
				// LastEconomyTick is divided by 1000 and truncated to whole seconds before
				// formatting, for example 90500.0 becomes 90. The text is rebuilt on every update
				// call.
				MyValueFormatter.AppendTimeExactMinSec((int)(m_economyComponent.LastEconomyTick / 1000.0), sb);
				NextUpdateTimer = sb.ToString();
			}
		}
		#endregion
	}
}
