/*
 * Backs the plant management screen for a farm plot: it mirrors one inventory as a bindable item
 * list with volume text, and drives planting and harvesting through the farm plot logic interface.
 * The user picks an item, and only a seed with no plant present and no request pending enables
 * Plant. Plant and harvest requests set a busy flag, and the plot's result events clear it and
 * refresh the crop text. Each crop-text update is split into a body and an optional coloured
 * cause-of-death line. Events on the plot logic, the input singleton and the inventory are
 * subscribed in the constructor and must be removed in OnScreenClosed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using EmptyKeys.UserInterface.Input;
using EmptyKeys.UserInterface.Media;
using Sandbox.Common.ObjectBuilders;
using Sandbox.Game.Entities;
using Sandbox.Game.Localization;
using Sandbox.Game.Screens.Models;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using VRage;
using VRage.Game.Entity;
using VRage.Game.ModAPI.Ingame;
using VRage.Input;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Game.Screens.ViewModels;

public class MyPlantManagementViewModel : MyViewModelBase
{
    /// <summary>
    /// Source of plot state (planted, alive, grown, output), of the plant/harvest/remove requests
    /// and of the asynchronous result events.
    /// </summary>
    private readonly IMyFarmPlotLogicViewModel m_farmPlotLogic;

    /// <summary>
    /// Inventory shown in the list and checked for space before harvesting; may be null, in which
    /// case the list and volume texts are empty.
    /// </summary>
    private MyInventory m_inventory;

    private ObservableCollection<MyInventoryItemModel> m_inventoryItems;

    private MyInventoryItemModel m_selectedInventoryItem;

    private string m_currentInventoryVolume;

    private string m_maxInventoryVolume;

    private string m_currentCropInformation;

    private string m_cropInfoBody;

    private string m_causeOfDeathText;

    private Brush m_causeOfDeathColor;

    private bool m_isCauseOfDeathVisible;

    private bool m_isPlantPlanted;

    private bool m_isSeedItemSelected;

    /// <summary>
    /// Set while a plant request awaits OnPlantResult, so CanPlant is false and a second request
    /// cannot be issued.
    /// </summary>
    private bool m_isPlanting;

    /// <summary>
    /// Set while a harvest request awaits OnHarvestResult, so CanHarvest is false.
    /// </summary>
    private bool m_isHarvesting;

    private string m_plantHelpText;

    private string m_harvestHelpText;

    private string m_refreshHelpText;

    private string m_selectItemHelpText;

    private string m_backHelpText;

    public ObservableCollection<MyInventoryItemModel> InventoryItems
    {
        get
        {
            return m_inventoryItems;
        }
        set
        {
            SetProperty(ref m_inventoryItems, value, "InventoryItems");
        }
    }

    public MyInventoryItemModel SelectedInventoryItem
    {
        get
        {
            return m_selectedInventoryItem;
        }
        set
        {
            SetProperty(ref m_selectedInventoryItem, value, "SelectedInventoryItem");
            // Recomputes whether the new selection is a seed, which feeds CanPlant.
            OnSelectedInventoryItemChanged();
        }
    }

    public string MaxInventoryVolume
    {
        get
        {
            return m_maxInventoryVolume;
        }
        set
        {
            SetProperty(ref m_maxInventoryVolume, value, "MaxInventoryVolume");
        }
    }

    public string CurrentInventoryVolume
    {
        get
        {
            return m_currentInventoryVolume;
        }
        set
        {
            SetProperty(ref m_currentInventoryVolume, value, "CurrentInventoryVolume");
        }
    }

    public string CurrentCropInformation
    {
        get
        {
            return m_currentCropInformation;
        }
        set
        {
            SetProperty(ref m_currentCropInformation, value, "CurrentCropInformation");
            // Every assignment also splits the text into CropInfoBody and the cause-of-death
            // fields.
            ParseCropInformation(value);
        }
    }

    public string CropInfoBody
    {
        get
        {
            return m_cropInfoBody;
        }
        set
        {
            SetProperty(ref m_cropInfoBody, value, "CropInfoBody");
        }
    }

    public string CauseOfDeathText
    {
        get
        {
            return m_causeOfDeathText;
        }
        set
        {
            SetProperty(ref m_causeOfDeathText, value, "CauseOfDeathText");
        }
    }

    public Brush CauseOfDeathColor
    {
        get
        {
            return m_causeOfDeathColor;
        }
        set
        {
            SetProperty(ref m_causeOfDeathColor, value, "CauseOfDeathColor");
        }
    }

    public bool IsCauseOfDeathVisible
    {
        get
        {
            return m_isCauseOfDeathVisible;
        }
        set
        {
            SetProperty(ref m_isCauseOfDeathVisible, value, "IsCauseOfDeathVisible");
        }
    }

    public bool IsPlantPlanted
    {
        get
        {
            return m_isPlantPlanted;
        }
        set
        {
            SetProperty(ref m_isPlantPlanted, value, "IsPlantPlanted");
            // CanPlant and CanHarvest are computed, not stored, so bindings are told to re-read
            // them whenever an input they depend on changes.
            RaisePropertyChanged("CanPlant");
            RaisePropertyChanged("CanHarvest");
        }
    }

    private bool IsSeedItemSelected
    {
        get
        {
            return m_isSeedItemSelected;
        }
        set
        {
            SetProperty(ref m_isSeedItemSelected, value, "IsSeedItemSelected");
            RaisePropertyChanged("CanPlant");
        }
    }

    /// <summary>
    /// For example, a seed selected with no plant and no pending request gives true; a pending
    /// plant request alone makes it false.
    /// </summary>
    public bool CanPlant => IsSeedItemSelected && !IsPlantPlanted && !m_isPlanting;

    public bool CanHarvest => IsPlantPlanted && !m_isHarvesting;

    public bool IsPlanting
    {
        get
        {
            return m_isPlanting;
        }
        set
        {
            SetProperty(ref m_isPlanting, value, "IsPlanting");
            RaisePropertyChanged("CanPlant");
        }
    }

    public bool IsHarvesting
    {
        get
        {
            return m_isHarvesting;
        }
        set
        {
            SetProperty(ref m_isHarvesting, value, "IsHarvesting");
            RaisePropertyChanged("CanHarvest");
        }
    }

    public string PlantHelpText
    {
        get
        {
            return m_plantHelpText;
        }
        set
        {
            SetProperty(ref m_plantHelpText, value, "PlantHelpText");
        }
    }

    public string HarvestHelpText
    {
        get
        {
            return m_harvestHelpText;
        }
        set
        {
            SetProperty(ref m_harvestHelpText, value, "HarvestHelpText");
        }
    }

    public string RefreshHelpText
    {
        get
        {
            return m_refreshHelpText;
        }
        set
        {
            SetProperty(ref m_refreshHelpText, value, "RefreshHelpText");
        }
    }

    public string SelectItemHelpText
    {
        get
        {
            return m_selectItemHelpText;
        }
        set
        {
            SetProperty(ref m_selectItemHelpText, value, "SelectItemHelpText");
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

    public ICommand PlantCommand { get; set; }

    public ICommand HarvestCommand { get; set; }

    public ICommand RefreshCommand { get; set; }

    /// <summary>
    /// True only when the selection's definition type is the seed item object builder; a null
    /// selection gives false.
    /// </summary>
    private bool IsSelectedItemSeed
    {
        get
        {
            MyInventoryItemModel selectedInventoryItem = SelectedInventoryItem;
            if (selectedInventoryItem == null)
            {
                return false;
            }
            return selectedInventoryItem.InventoryItem.GetDefinitionId().TypeId == typeof(MyObjectBuilder_SeedItem);
        }
    }

    /// <summary>
    /// Starts true so that the gamepad X press seen in Update before any frame without it is
    /// swallowed once instead of triggering a harvest; once cleared it is never set again.
    /// </summary>
    private bool m_harvestButtonBlock = true;

    public MyPlantManagementViewModel(MyInventory inventory, IMyFarmPlotLogicViewModel farmPlotLogic)
        : base(null)
    {
        m_farmPlotLogic = farmPlotLogic;
        // Plant and harvest outcomes arrive through these events, not as return values of the
        // request calls.
        m_farmPlotLogic.OnPlantResult += OnPlantResult;
        m_farmPlotLogic.OnHarvestResult += OnHarvestResult;
        InventoryItems = new ObservableCollection<MyInventoryItemModel>();
        // Fills InventoryItems and the volume texts and hooks the inventory's change events.
        SetInventory(inventory);
        RefreshCurrentCropInformation();
        // Taken from the plot logic after the crop text is loaded; this setter also raises the
        // CanPlant and CanHarvest notifications.
        IsPlantPlanted = farmPlotLogic.IsPlantPlanted;
        IsSeedItemSelected = false;
        PlantCommand = new RelayCommand(OnPlant);
        HarvestCommand = new RelayCommand(OnHarvest);
        RefreshCommand = new RelayCommand(OnRefresh);
        MyInput.Static.OnJoystickLastUsedChanged += OnJoystickLastUsedChanged;
        UpdateHelpTexts();
    }

    /// <summary>
    /// Removes every subscription made in the constructor and SetInventory; without this, the plot
    /// logic, the input singleton and the inventory would keep calling into this closed view model.
    /// </summary>
    public override void OnScreenClosed()
    {
        m_farmPlotLogic.OnPlantResult -= OnPlantResult;
        m_farmPlotLogic.OnHarvestResult -= OnHarvestResult;
        MyInput.Static.OnJoystickLastUsedChanged -= OnJoystickLastUsedChanged;
        UnsubscribeInventoryEvents();
        base.OnScreenClosed();
    }

    private void OnJoystickLastUsedChanged()
    {
        UpdateHelpTexts();
    }

    /// <summary>
    /// Gamepad hints are shown only when a joystick was the last input device; otherwise they are
    /// blanked so the bindings render nothing.
    /// </summary>
    private void UpdateHelpTexts()
    {
        if (MyInput.Static.IsJoystickLastUsed)
        {
            PlantHelpText = MyTexts.GetString(MySpaceTexts.PlantManagement_Help_Plant);
            HarvestHelpText = MyTexts.GetString(MySpaceTexts.PlantManagement_Help_Harvest);
            RefreshHelpText = MyTexts.GetString(MySpaceTexts.PlantManagement_Help_Refresh);
            SelectItemHelpText = MyTexts.GetString(MySpaceTexts.PlantManagement_Help_SelectItem);
            BackHelpText = MyTexts.GetString(MySpaceTexts.Gamepad_Help_Back);
        }
        else
        {
            PlantHelpText = string.Empty;
            HarvestHelpText = string.Empty;
            RefreshHelpText = string.Empty;
            SelectItemHelpText = string.Empty;
            BackHelpText = string.Empty;
        }
    }

    private void OnSelectedInventoryItemChanged()
    {
        IsSeedItemSelected = IsSelectedItemSeed;
    }

    /// <summary>
    /// Unhooks the previous inventory first so that an inventory is never subscribed twice; with a
    /// null argument it still clears the list and volume texts.
    /// </summary>
    private void SetInventory(MyInventory inventory)
    {
        UnsubscribeInventoryEvents();
        m_inventory = inventory;
        if (m_inventory != null)
        {
            m_inventory.InventoryContentChanged += OnInventoryContentChanged;
            m_inventory.ContentsChanged += Inventory_ContentsChanged;
        }
        UpdateInventoryContent();
        UpdateVolumeText();
    }

    private void UnsubscribeInventoryEvents()
    {
        if (m_inventory != null)
        {
            m_inventory.InventoryContentChanged -= OnInventoryContentChanged;
            m_inventory.ContentsChanged -= Inventory_ContentsChanged;
        }
    }

    /// <summary>
    /// Updates the list item by item instead of rebuilding it, and ignores events from other
    /// inventories. A match on ItemId whose new total Amount is zero is removed; otherwise the
    /// event's amount is added to the shown Amount. An ItemId not in the list is appended as a new
    /// model.
    /// </summary>
    private void OnInventoryContentChanged(MyInventoryBase inventory, MyPhysicalInventoryItem item, MyFixedPoint amount)
    {
        if (inventory != m_inventory)
        {
            return;
        }
        MyInventoryItemModel removedItem = null;
        bool isNewItem = true;
        foreach (MyInventoryItemModel inventoryItem in InventoryItems)
        {
            if (inventoryItem.Inventory == inventory && item.ItemId == inventoryItem.InventoryItem.ItemId)
            {
                if (item.Amount == (MyFixedPoint)0)
                {
                    removedItem = inventoryItem;
                }
                else
                {
                    // amount is the change reported by the event, so it is added to the shown
                    // total rather than replacing it.
                    inventoryItem.Amount += (float)amount;
                }
                isNewItem = false;
                break;
            }
        }
        if (isNewItem)
        {
            MyInventoryItemModel newItem = new MyInventoryItemModel(item, inventory);
            InventoryItems.Add(newItem);
        }
        if (removedItem != null)
        {
            // Removal happens after the loop because removing from the collection while
            // enumerating it would throw.
            InventoryItems.Remove(removedItem);
        }
    }

    private void Inventory_ContentsChanged(MyInventoryBase inventory)
    {
        if (m_inventory == inventory)
        {
            UpdateVolumeText();
        }
    }

    /// <summary>
    /// Full rebuild; replaces the collection instance, so bindings receive a property change for
    /// InventoryItems instead of per-item notifications.
    /// </summary>
    private void UpdateInventoryContent()
    {
        List<MyInventoryItemModel> list = new List<MyInventoryItemModel>();
        if (m_inventory != null)
        {
            foreach (MyPhysicalInventoryItem physicalItem in m_inventory.GetItems())
            {
                MyInventoryItemModel item = new MyInventoryItemModel(physicalItem, m_inventory);
                list.Add(item);
            }
        }
        InventoryItems = new ObservableCollection<MyInventoryItemModel>(list);
    }

    private void UpdateVolumeText()
    {
        if (m_inventory == null)
        {
            CurrentInventoryVolume = string.Empty;
            MaxInventoryVolume = string.Empty;
            return;
        }
        // Volumes are multiplied by 1000 and shown with two decimals; for example, a CurrentVolume
        // of 0.125 is formatted from 125.
        string volumeFormat = MyTexts.GetString(MySpaceTexts.ScreenTerminalInventory_VolumeValue);
        // In creative mode a character-owned inventory shows the unlimited-volume text as its
        // maximum; every other case falls through to the numeric maximum.
        if (MySession.Static.CreativeMode)
        {
            if (m_inventory != null && m_inventory.IsCharacterOwner)
            {
                CurrentInventoryVolume = string.Format(volumeFormat, MyValueFormatter.GetFormatedFloat((float)m_inventory.CurrentVolume * 1000f, 2, ","));
                MaxInventoryVolume = MyTexts.GetString(MySpaceTexts.ScreenTerminalInventory_UnlimitedVolume);
                return;
            }
        }
        CurrentInventoryVolume = string.Format(volumeFormat, MyValueFormatter.GetFormatedFloat((float)m_inventory.CurrentVolume * 1000f, 2, ","));
        MaxInventoryVolume = string.Format(volumeFormat, MyValueFormatter.GetFormatedFloat((float)m_inventory.MaxVolume * 1000f, 2, ","));
    }

    private void OnRefresh(object obj)
    {
        RefreshCurrentCropInformation();
    }

    /// <summary>
    /// Harvest has three outcomes, chosen by the plot state. A live, fully grown plant with room in
    /// the inventory for the output is harvested. A live plant that is not fully grown is removed
    /// only after the user confirms. A dead plant is removed once the message is acknowledged.
    /// </summary>
    private void OnHarvest(object obj)
    {
        if (!CanHarvest || !m_farmPlotLogic.IsPlantPlanted)
        {
            return;
        }
        if (m_farmPlotLogic.IsAlive)
        {
            if (m_farmPlotLogic.IsPlantFullyGrown)
            {
                // Checks that the full output amount fits before requesting, so the harvest is not
                // attempted into a full inventory.
                if (m_inventory.CanItemsBeAdded(m_farmPlotLogic.OutputItemAmount, m_farmPlotLogic.OutputItem))
                {
                    // Cleared again in OnHarvestResult; until then CanHarvest is false and
                    // repeated presses are ignored.
                    IsHarvesting = true;
                    m_farmPlotLogic.RequestHarvest(false);
                }
                else
                {
                    ShowMessageBoxOk(MyTexts.Get(MySpaceTexts.MessageBox_Caption_UnableToHarvest), MyTexts.Get(MySpaceTexts.MessageBox_Text_UnableToHarvest));
                }
            }
            else
            {
                ShowMessageBoxYesNo(MyTexts.Get(MySpaceTexts.MessageBox_Caption_NotFullyGrownWarning), MyTexts.Get(MySpaceTexts.MessageBox_Text_NotFullyGrownWarning), delegate(MyGuiScreenMessageBox.ResultEnum answer)
                {
                    if (answer == MyGuiScreenMessageBox.ResultEnum.YES)
                    {
                        RemovePlant();
                    }
                });
            }
        }
        else
        {
            ShowMessageBoxOk(MyTexts.Get(MySpaceTexts.MessageBox_Caption_PlantDeadWarning), MyTexts.Get(MySpaceTexts.MessageBox_Text_PlantDeadWarning), delegate
            {
                RemovePlant();
            });
        }
    }

    /// <summary>
    /// Marks the plot empty immediately, without waiting for a result event as planting and
    /// harvesting do.
    /// </summary>
    private void RemovePlant()
    {
        m_farmPlotLogic.RequestRemovePlant(true);
        IsPlantPlanted = false;
    }

    /// <summary>
    /// Checks run in order: CanPlant, the seed whitelist, then the seed count. For example, with 3
    /// seeds required and a selected stack of 2, the insufficient-seeds message is shown with the
    /// required count of 3 and nothing is requested.
    /// </summary>
    private void OnPlant(object obj)
    {
        if (!CanPlant)
        {
            return;
        }
        if (!m_farmPlotLogic.IsSeedItemWhitelisted(SelectedInventoryItem.InventoryItem))
        {
            ShowMessageBoxOk(MyTexts.Get(MySpaceTexts.MessageBox_Caption_UnableToPlantWarning), MyTexts.Get(MySpaceTexts.MessageBox_Text_SeedNotAllowedWarning));
            return;
        }
        if (m_farmPlotLogic.AmountOfSeedsRequired > SelectedInventoryItem.Amount)
        {
            StringBuilder stringBuilder = new StringBuilder();
            MyTexts.AppendFormat(stringBuilder, MySpaceTexts.MessageBox_Text_InsufficientSeedsWarning, m_farmPlotLogic.AmountOfSeedsRequired);
            ShowMessageBoxOk(MyTexts.Get(MySpaceTexts.MessageBox_Caption_UnableToPlantWarning), stringBuilder);
            return;
        }
        // Blocks further plant attempts until OnPlantResult arrives.
        IsPlanting = true;
        m_farmPlotLogic.RequestPlantSeed(SelectedInventoryItem.InventoryItem);
    }

    private void RefreshCurrentCropInformation()
    {
        // Assigning the property also triggers ParseCropInformation.
        CurrentCropInformation = m_farmPlotLogic.GetDetailedInfoWithoutRequiredInput();
    }

    private void OnPlantResult(bool success)
    {
        // The busy flag is cleared on failure too; IsPlantPlanted changes only on success.
        IsPlanting = false;
        if (success)
        {
            IsPlantPlanted = true;
            RefreshCurrentCropInformation();
        }
    }

    private void OnHarvestResult(bool success)
    {
        IsHarvesting = false;
        if (success)
        {
            IsPlantPlanted = false;
            RefreshCurrentCropInformation();
        }
        else
        {
            // On failure the plant stays marked as planted, so the user can retry the harvest.
            ShowMessageBoxOk(MyTexts.Get(MySpaceTexts.MessageBox_Caption_UnableToHarvest), MyTexts.Get(MySpaceTexts.MessageBox_Text_UnableToHarvest));
        }
    }

    /// <summary>
    /// Looks for two newlines followed by a [Color=#hex]...[/Color] block. Everything before the
    /// block, trimmed at the end, becomes the body, and the block's inner text becomes the cause of
    /// death. Only the first match is used. Singleline lets the text span lines, and the lazy group
    /// stops at the first closing tag. Text without the block is shown whole, with the cause
    /// hidden.
    /// </summary>
    private void ParseCropInformation(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            CropInfoBody = string.Empty;
            IsCauseOfDeathVisible = false;
            return;
        }
        Match match = Regex.Match(text, "\\n\\n\\[Color=(#[0-9a-fA-F]{6,8})\\](.*?)\\[/Color\\]", RegexOptions.Singleline);
        if (match.Success)
        {
            CropInfoBody = text.Substring(0, match.Index).TrimEnd(Array.Empty<char>());
            string value = match.Groups[1].Value;
            CauseOfDeathText = match.Groups[2].Value.Trim();
            IsCauseOfDeathVisible = true;
            // A nine-character value is '#' plus eight hex digits read as alpha, red, green, blue;
            // for example, #80FF0000 gives alpha 128, red 255, green 0, blue 0. Six-digit values
            // go to HexToColor instead.
            if (value.Length == 9)
            {
                value = value.TrimStart('#');
                byte alpha = byte.Parse(value.Substring(0, 2), NumberStyles.HexNumber);
                byte red = byte.Parse(value.Substring(2, 2), NumberStyles.HexNumber);
                byte green = byte.Parse(value.Substring(4, 2), NumberStyles.HexNumber);
                byte blue = byte.Parse(value.Substring(6, 2), NumberStyles.HexNumber);
                CauseOfDeathColor = new SolidColorBrush(new ColorW(red, green, blue, alpha));
            }
            else
            {
                VRageMath.Color color = value.HexToColor();
                CauseOfDeathColor = new SolidColorBrush(new ColorW(color.R, color.G, color.B, color.A));
            }
        }
        else
        {
            CropInfoBody = text;
            IsCauseOfDeathVisible = false;
        }
    }

    /// <summary>
    /// Polls the gamepad X button every frame and runs the harvest command, which applies the same
    /// CanHarvest checks as the button. A press is ignored only while m_harvestButtonBlock is still
    /// set.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (MyControllerHelper.IsControl(MyControllerHelper.CX_GUI, MyControlsGUI.BUTTON_X))
        {
            if (m_harvestButtonBlock)
            {
                m_harvestButtonBlock = false;
            }
            else
            {
                HarvestCommand.Execute(null);
            }
        }
        else
        {
            m_harvestButtonBlock = false;
        }
    }
}
