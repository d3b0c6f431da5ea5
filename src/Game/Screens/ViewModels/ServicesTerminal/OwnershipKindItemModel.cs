/*
 * Bindable pair of an ownership kind and its display label, used as one entry in
 * MyGridStorageItemModel.OwnershipKinds; both setters raise change notifications.
 */
using EmptyKeys.UserInterface.Mvvm;
using Sandbox.ModAPI;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class OwnershipKindItemModel : BindableBase
    {
        MyStoredGridOwnershipKind m_ownershipKind;
        string m_label;

        public MyStoredGridOwnershipKind OwnershipKind
        {
            get => m_ownershipKind;
            set => SetProperty(ref m_ownershipKind, value, nameof(OwnershipKind));
        }

        public string Label
        {
            get => m_label;
            set => SetProperty(ref m_label, value, nameof(Label));
        }
    }
}
