/*
 * Enroute order controls that add an expedite option on top of the shared cancellation controls.
 * Update refreshes the expedite tooltip on every 60th gameplay frame, and only while
 * ExpediteEnabled is true. The tooltip shows the proxy's expedite price for the first current
 * order and the time reduction taken from the session's GridStorageExpediteFactor.
 */
using System;
using EmptyKeys.UserInterface.Input;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.Localization;
using Sandbox.Game.World;
using VRage;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class MyGridEnrouteViewModel : MyGridOrderControlsBase
    {
        bool m_expediteEnabled;
        string m_expediteHoverInfo;
        private ICommand m_expediteCommand;

        public bool ExpediteEnabled
        {
            get => m_expediteEnabled;
            set => SetProperty(ref m_expediteEnabled, value, nameof(ExpediteEnabled));
        }

        public string ExpediteHoverInfo
        {
            get => m_expediteHoverInfo;
            set => SetProperty(ref m_expediteHoverInfo, value, nameof(ExpediteHoverInfo));
        }

        public ICommand ExpediteCommand
        {
            get => m_expediteCommand;
            set => SetProperty(ref m_expediteCommand, value, nameof(ExpediteCommand));
        }

        /// <summary>
        /// ExpediteEnabled and ExpediteCommand are not set here, so they stay false and null until
        /// something else assigns them.
        /// </summary>
        public MyGridEnrouteViewModel(MyGridStorageViewModel parent, IMyGridStorageProxy proxy) : base(parent, proxy)
        {
        }

        public override void Update()
        {
            base.Update();
            UpdateExpediteTooltip();
        }

        private void UpdateExpediteTooltip()
        {
            if (MySession.Static.GameplayFrameCounter % 60 != 0)
                return;
            if(ExpediteEnabled)
            {
                // Factor 0.75 gives (1 - 0.75) * 100 = 25 percent, rounded to a whole percent.
                int cost_reduction = (int)Math.Round((1f - MySession.Static.Settings.GridStorageExpediteFactor) * 100);
                // The price stays 0 when there are no current orders, and the tooltip then shows a
                // price of 0.
                long price = 0;
                if (m_parent.CurrentOrders?.Count > 0)
                {
                    price = m_gridStorageEntityProxy.GetExpeditePrice(m_parent.CurrentOrders[0]);
                }
                ExpediteHoverInfo = string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_ExpediteTooltip), price, cost_reduction);
            }
        }
    }
}
