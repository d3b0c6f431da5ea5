// Stand-in for the game's view-model screen factory: opens a screen that hosts a view model (the view's drawing is not rebuilt).
using Sandbox.Game.Gui;
using Sandbox.Game.Screens.ViewModels;
using Sandbox.Graphics.GUI;

namespace Sandbox.Graphics
{
	public interface IMyGuiScreenFactoryService
	{
		MyGuiScreenBase CreateScreen(MyViewModelBase viewModel);
	}

	public class MyGuiScreenFactoryService : IMyGuiScreenFactoryService
	{
		public MyGuiScreenBase CreateScreen(MyViewModelBase viewModel)
		{
			var screen = new MyGuiScreenViewModelHost(viewModel);
			MyGuiSandbox.AddScreen(screen);
			return screen;
		}
	}

	/// <summary>
	/// The screen of a view model: it becomes the active gameplay screen (until it closes), initializes the view
	/// model when opened, updates it every frame and tells it when it closes.
	/// </summary>
	public class MyGuiScreenViewModelHost : MyGuiScreenBase
	{
		public MyGuiScreenViewModelHost(MyViewModelBase viewModel)
		{
			ViewModel = viewModel;
			viewModel.ScreenBase = this;
		}

		public MyViewModelBase ViewModel { get; }

		public override void OnAdded()
		{
			MyGuiScreenGamePlay.ActiveGameplayScreen = this;
			ViewModel.InitializeData();
		}

		public override bool Update(bool hasFocus)
		{
			ViewModel.Update();
			return base.Update(hasFocus);
		}

		protected override void OnClosed()
		{
			ViewModel.OnScreenClosed();
		}

		public override string GetFriendlyName()
		{
			return "MyGuiScreenViewModelHost";
		}
	}
}
