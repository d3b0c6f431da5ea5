// Stand-in for the UI framework's commands: Execute runs the action that the view model gave.
using System;

namespace EmptyKeys.UserInterface.Input
{
	public interface ICommand
	{
		event EventHandler CanExecuteChanged;

		bool CanExecute(object parameter);

		void Execute(object parameter);
	}

	public class RelayCommand : ICommand
	{
		private readonly Action<object> m_execute;
		private readonly Func<object, bool> m_canExecute;

		public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
		{
			m_execute = execute;
			m_canExecute = canExecute;
		}

		/// <summary>
		/// Nothing here asks the commands again, so this is never raised.
		/// </summary>
		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter)
		{
			return m_canExecute == null || m_canExecute(parameter);
		}

		public void Execute(object parameter)
		{
			m_execute(parameter);
		}
	}

	public class RelayCommand<T> : ICommand
	{
		private readonly Action<T> m_execute;
		private readonly Func<T, bool> m_canExecute;

		public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
		{
			m_execute = execute;
			m_canExecute = canExecute;
		}

		/// <summary>
		/// Nothing here asks the commands again, so this is never raised.
		/// </summary>
		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter)
		{
			return m_canExecute == null || m_canExecute((T)parameter);
		}

		public void Execute(object parameter)
		{
			m_execute((T)parameter);
		}
	}
}
