/*
 * Order controls for a grid that is ready to deploy, adding only a bindable DeployCommand that
 * this class never assigns itself.
 */
using EmptyKeys.UserInterface.Input;
using Sandbox.Game.EntityComponents.Interfaces;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class MyGridReadyToDeployViewModel : MyGridOrderControlsBase
    {
        ICommand m_deployCommand;

        public ICommand DeployCommand
        {
            get => m_deployCommand;
            set => SetProperty(ref m_deployCommand, value, nameof(DeployCommand));
        }

        public MyGridReadyToDeployViewModel(MyGridStorageViewModel parent ,IMyGridStorageProxy proxy) : base(parent, proxy)
        {
        } 
    }
}
