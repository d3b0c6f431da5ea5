/*
 * Runs the deployment status panel for the first retrieval order in the parent's CurrentOrders.
 * Update runs every frame: it measures the wall-clock time since the previous call with Stopwatch,
 * subtracts that time from the order's CountdownMs, and rebuilds the ETA text every 60th gameplay
 * frame. When the countdown reaches zero and auto-deploy is on, the order is removed and the
 * parent returns to enroute mode. With auto-deploy off, the panel shows Arrived and the parent
 * switches to deployment mode once. OnOrdersDataArrived resets the timing baseline when fresh
 * orders arrive.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using EmptyKeys.UserInterface.Input;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.Localization;
using Sandbox.Game.World;
using Sandbox.ModAPI;
using VRage;
using VRage.Utils;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class MyDeploymentStatePanelModel : MyViewModelBase
    {
        readonly IMyGridStorageProxy m_gridStorageEntityProxy;
        readonly MyGridStorageViewModel m_parent;
        /// <summary>
        /// A reused buffer for the ETA string, cleared after each build so the text does not pile
        /// up.
        /// </summary>
        readonly StringBuilder m_deploymentEtaSb = new StringBuilder();

        /// <summary>
        /// Stopwatch timestamp of the last countdown step; elapsed time is always measured from
        /// here.
        /// </summary>
        long m_startTicks;
        string m_deploymentStateText;
        string m_deploymentEtaText;
        bool m_autoDeployState;
        /// <summary>
        /// This flag also guards the arrival branch, so the switch to deployment mode happens only
        /// once per arrival.
        /// </summary>
        bool m_autoDeployControlEnabled;

        public string DeploymentStateText
        {
            get => m_deploymentStateText;
            set => SetProperty(ref m_deploymentStateText, value, nameof(DeploymentStateText));
        }

        public string DeploymentEtaText
        {
            get => m_deploymentEtaText;
            set => SetProperty(ref m_deploymentEtaText, value, nameof(DeploymentEtaText));
        }

        public bool AutoDeployState
        {
            get => m_autoDeployState;
            // The proxy is told about a change only when the value really differs, so setting the
            // same value sends no request.
            set
            {
                if (m_autoDeployState != value)
                    m_gridStorageEntityProxy.SetAutoDeploySwitch(value);
                SetProperty(ref m_autoDeployState, value, nameof(AutoDeployState));
            }
        }

        public bool AutoDeployControlEnabled
        {
            get => m_autoDeployControlEnabled;
            set => SetProperty(ref m_autoDeployControlEnabled, value, nameof(AutoDeployControlEnabled));
        }

        public MyDeploymentStatePanelModel(MyGridStorageViewModel parent, IMyGridStorageProxy proxy) : base(parent.ScreenBase)
        {
            m_parent = parent;
            m_gridStorageEntityProxy = proxy;
            ResetEnrouteTexts();
        }

        public void RequestAutoDeploySwitchState(Action followUp)
        {
            // Writes the field directly and not through the setter, so the state read from the
            // proxy is not sent back to it as a new switch request.
            m_gridStorageEntityProxy.GetAutoDeployState(b =>
            {
                m_autoDeployState = b;
                RaisePropertyChanged(nameof(AutoDeployState));

                followUp?.Invoke();
            });
        }

        public void OnOrdersDataArrived(List<MyGridRetrievalOrder> orders)
        {
            // Restarts the baseline so the first Update after new data does not subtract time that
            // passed before the data arrived.
            m_startTicks = Stopwatch.GetTimestamp();

            UpdateEnrouteText();
            // The control is enabled by default and disabled only when the first order has already
            // counted down to zero or below.
            AutoDeployControlEnabled = true;

            if (orders.Count > 0)
            {
                if (orders[0].CountdownMs <= 0)
                {
                    AutoDeployControlEnabled = false;
                }
            }
        }

        public override void Update()
        {
            base.Update();
            UpdateDeploymentStateText();
        }

        void UpdateDeploymentStateText()
        {
            // A null or empty order list makes the update do nothing.
            if (m_parent.CurrentOrders?.Count > 0)
            {
                var order = m_parent.CurrentOrders[0];
                // Converts the raw tick difference to milliseconds; for example, a difference of
                // Frequency / 2 ticks gives 500 ms.
                float stopwatchEllapsedMs = (float) (Stopwatch.GetTimestamp() - m_startTicks) * 1000 / Stopwatch.Frequency;
                // Resetting the baseline on every call means each frame subtracts only its own
                // slice of time.
                m_startTicks = Stopwatch.GetTimestamp();

                if (order.CountdownMs > 0)
                {
                    // The cast to long drops the fractional milliseconds.
                    order.CountdownMs -= (long)stopwatchEllapsedMs;

                    // The text is rebuilt only on every 60th gameplay frame, but the countdown
                    // itself still moves on every frame.
                    if (MySession.Static.GameplayFrameCounter % 60f == 0)
                    {
                        var txt = order.DisplayName;
                        // Names longer than 25 characters are cut to 25 characters followed by an
                        // ellipsis; a 30-character name becomes its first 25 characters plus "…".
                        if (!string.IsNullOrEmpty(txt) && txt.Length > 25)
                            txt = txt.Substring(0, 25) + "…";

                        m_deploymentEtaSb.Append(txt);

                        m_deploymentEtaSb.Append(" (");

                        // The countdown is passed in whole seconds; for example, 125000 ms becomes
                        // 125.
                        MyValueFormatter.AppendTimeExactMinSec((int)(order.CountdownMs / 1000), m_deploymentEtaSb);

                        m_deploymentEtaSb.Append(")");
                        DeploymentEtaText = m_deploymentEtaSb.ToString();
                        m_deploymentEtaSb.Clear();
                    }
                }

                // This is a separate check and not an else branch, so the frame on which the
                // countdown crosses zero also handles the arrival.
                if (order.CountdownMs <= 0)
                {
                    if (AutoDeployState)
                    {
                        // With auto-deploy on, the arrived order leaves the list and the next
                        // order, if there is one, becomes index 0.
                        m_parent.CurrentOrders.Remove(order);
                        m_parent.SwitchToEnrouteMode(true);
                        AutoDeployControlEnabled = true;
                    }
                    else if (AutoDeployControlEnabled)
                    {
                        DeploymentStateText = MyTexts.GetString(MySpaceTexts.ServicesTerminal_OrderInfoLabel_Arrived);
                        DeploymentEtaText = order.DisplayName;
                        m_parent.SwitchToDeploymentMode();
                        AutoDeployControlEnabled = false;
                    }
                }

                // Once the last order is gone, the texts fall back to their defaults through
                // UpdateEnrouteText.
                if (m_parent.CurrentOrders.Count == 0)
                {
                    UpdateEnrouteText();
                }
            }
        }

        /// <summary>
        /// Shows Arrived or Enroute for the first order and its name; with no orders it resets both
        /// texts.
        /// </summary>
        void UpdateEnrouteText()
        {
            if (m_parent.CurrentOrders?.Count > 0)
            {
                var order = m_parent.CurrentOrders[0];
                if (order.CountdownMs <= 0)
                {
                    DeploymentStateText = MyTexts.GetString(MySpaceTexts.ServicesTerminal_OrderInfoLabel_Arrived);
                }
                else
                {
                    DeploymentStateText = MyTexts.GetString(MySpaceTexts.ServicesTerminal_OrderInfoLabel_Enroute);
                }
                DeploymentEtaText = order.DisplayName;
            }
            else
            {
                ResetEnrouteTexts();
            }
        }

        /// <summary>
        /// Default texts: the state reads as enroute and the ETA reads as not available.
        /// </summary>
        private void ResetEnrouteTexts()
        {
            DeploymentStateText = MyTexts.GetString(MySpaceTexts.ServicesTerminal_OrderInfoLabel_Enroute);
            DeploymentEtaText = MyTexts.GetString(MySpaceTexts.ServicesTerminal_OrderInfoLabel_NotAvailable);
        }        
    }
}
