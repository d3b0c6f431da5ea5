/*
 * Bindable row model for one grid in the storage lists. Every display property raises a change
 * notification through SetProperty, so bound views update when a value is set. EntityId and Id are
 * plain auto-properties with no notification. Active-grid rows use EntityId for the validate and
 * store requests, while MyGridStorageModelBase matches Id when a grid deletion comes in. The
 * ownership members hold a list of OwnershipKindItemModel choices, the selected choice and its
 * index, and flags for whether the owner can be changed and what tooltip explains it.
 */
using System;
using System.Collections.ObjectModel;
using EmptyKeys.UserInterface.Input;
using EmptyKeys.UserInterface.Media.Imaging;
using EmptyKeys.UserInterface.Mvvm;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class MyGridStorageItemModel : BindableBase
    {
        /// <summary>
        /// The identifier used in store requests; it raises no change notification.
        /// </summary>
        public long EntityId { get; set; }
        /// <summary>
        /// The identifier matched by the deletion handler in MyGridStorageModelBase.
        /// </summary>
        public Guid Id { get; set; }

        string m_name;
        int m_blocks;
        int m_pcu;
        BitmapImage m_icon;
        string m_owner;
        OwnershipKindItemModel m_selectedOwnershipKind;
        /// <summary>
        /// The ownership choices offered for this row; SelectedOwnershipKind and
        /// SelectedOwnershipKindIndex are kept separately and are not linked in this class.
        /// </summary>
        ObservableCollection<OwnershipKindItemModel> m_ownershipKinds;
        int m_selectedKindIndex;
        bool m_ownershipChangeAllowed;
        ICommand m_deleteCommand;
        string m_ownershipTooltip;

        public ICommand DeleteCommand
        {
            get => m_deleteCommand;
            set => SetProperty(ref m_deleteCommand, value, nameof(DeleteCommand));
        }

        public BitmapImage Icon
        {
            get => m_icon;
            set => SetProperty(ref m_icon, value, nameof(Icon));
        }

        public string Name
        {
            get => m_name;
            set => SetProperty(ref m_name, value, nameof(Name));
        }

        public int Blocks
        {
            get => m_blocks;
            set => SetProperty(ref m_blocks, value, nameof(Blocks));
        }

        public int PCU
        {
            get => m_pcu;
            set => SetProperty(ref m_pcu, value, nameof(PCU));
        }

        public string Owner
        {
            get => m_owner;
            set => SetProperty(ref m_owner, value, nameof(Owner));
        }

        public OwnershipKindItemModel SelectedOwnershipKind
        {
            get => m_selectedOwnershipKind;
            set => SetProperty(ref m_selectedOwnershipKind, value, nameof(SelectedOwnershipKind));
        }

        public ObservableCollection<OwnershipKindItemModel> OwnershipKinds
        {
            get => m_ownershipKinds;
            set => SetProperty(ref m_ownershipKinds, value, nameof(OwnershipKinds));
        }

        public int SelectedOwnershipKindIndex
        {
            get => m_selectedKindIndex;
            set => SetProperty(ref m_selectedKindIndex, value, nameof(SelectedOwnershipKindIndex));
        }

        public bool OwnershipChangeAllowed
        {
            get => m_ownershipChangeAllowed;
            set => SetProperty(ref m_ownershipChangeAllowed, value, nameof(OwnershipChangeAllowed));
        }

        public string OwnershipTooltip
        {
            get => m_ownershipTooltip;
            set => SetProperty(ref m_ownershipTooltip, value, nameof(OwnershipTooltip));
        }
    }
}
