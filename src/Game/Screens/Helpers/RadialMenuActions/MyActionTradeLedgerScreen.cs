/*
 * Radial menu action that opens the trade ledger. It does nothing while another gameplay screen is
 * active; otherwise it builds a fresh ledger view model and has the GUI screen factory service
 * create its screen.
 */
using Sandbox.Game.Gui;
using Sandbox.Game.Screens.ViewModels;
using VRage;
using VRage.Network;
using Sandbox.Graphics;
using EmptyKeys.UserInterface.Mvvm;

namespace Sandbox.Game.Screens.Helpers.RadialMenuActions
{
    public class MyActionTradeLedgerScreen : MyActionBase
    {
        public override void ExecuteAction()
        {
            if (MyGuiScreenGamePlay.ActiveGameplayScreen != null)
                return;
            var viewModel = new MyTradeLedgerViewModel();
            ServiceManager.Instance.GetService<IMyGuiScreenFactoryService>().CreateScreen(viewModel);
        }
    }
}
