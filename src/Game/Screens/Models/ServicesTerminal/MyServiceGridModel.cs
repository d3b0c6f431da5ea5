/*
 * A bindable row for one grid in the services terminal: its name, owner and size flags, plus the
 * entity and identity ids behind them. The four text and flag properties raise change
 * notifications.
 */
using EmptyKeys.UserInterface.Mvvm;

namespace Sandbox.Game.Screens.Models.ServicesTerminal
{
    public class MyServiceGridModel : BindableBase
    {
        private string m_name;
        private string m_owner;

        private bool m_isLargeGrid;
        private bool m_isSmallGrid;


        public string Name
        {
            get { return m_name; }
            set { SetProperty(ref m_name, value); }
        }
        public string Owner
        {
            get { return m_owner; }
            set { SetProperty(ref m_owner, value); }
        }

        public bool IsLargeGrid
        {
            get { return m_isLargeGrid; }
            set { SetProperty(ref m_isLargeGrid, value); }
        }

        public bool IsSmallGrid
        {
            get { return m_isSmallGrid; }
            set { SetProperty(ref m_isSmallGrid, value); }
        }

        /// <summary>
        /// These two ids are plain auto-properties and raise no change notification. A bound view
        /// reads them only when it reads the row again.
        /// </summary>
        public long GridEntityId { get; set; }
        public long OwnerIdentityId { get; set; }
    }
}
