/*
 * Shared base for the order-control panels: it keeps the parent view model and the storage proxy
 * and exposes a bindable cancellation command and an enabled flag.
 */
using EmptyKeys.UserInterface.Input;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.ModAPI;
using System.Collections.Generic;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public abstract class MyGridOrderControlsBase : MyViewModelBase
    {
        protected MyGridStorageViewModel m_parent;
        protected readonly IMyGridStorageProxy m_gridStorageEntityProxy;

        bool m_cancellationEnabled;
        ICommand m_retrievalCancellationCommand;

        public bool CancellationEnabled
        {
            get => m_cancellationEnabled;
            set => SetProperty(ref m_cancellationEnabled, value, nameof(CancellationEnabled));
        }

        public ICommand RetrievalCancellationCommand
        {
            get => m_retrievalCancellationCommand;
            set => SetProperty(ref m_retrievalCancellationCommand, value, nameof(RetrievalCancellationCommand));
        }

        protected MyGridOrderControlsBase(MyGridStorageViewModel parent, IMyGridStorageProxy proxy) : base(parent.ScreenBase)
        {
            m_parent = parent;
            m_gridStorageEntityProxy = proxy;
        }

        /// <summary>
        /// Cancellation is enabled exactly when at least one order exists; the list passed in must
        /// not be null.
        /// </summary>
        public void OnOrdersDataArrived(List<MyGridRetrievalOrder> orders)
        {
            CancellationEnabled = orders.Count != 0;
        }
    }
}
