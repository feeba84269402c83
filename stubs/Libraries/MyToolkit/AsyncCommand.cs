// Stand-in for MyToolkit's async commands (MyToolkit.Command): an ICommand that runs an async
// action, never twice at once, and only while its CanExecute function allows it.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MyToolkit.Command
{
	public abstract class AsyncCommandBase : ICommand
	{
		bool isRunning;

		public event EventHandler CanExecuteChanged;

		protected abstract bool CanExecuteAllowed(object parameter);

		protected abstract Task Run(object parameter);

		public bool CanExecute(object parameter) => !isRunning && CanExecuteAllowed(parameter);

		public async void Execute(object parameter)
		{
			SetRunning(true);
			try { await Run(parameter); }
			finally { SetRunning(false); }
		}

		void SetRunning(bool running)
		{
			isRunning = running;
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}

		protected bool TryExecuteWith(object parameter)
		{
			if (!CanExecute(parameter)) return false;
			Execute(parameter);
			return true;
		}
	}

	public class AsyncCommand : AsyncCommandBase
	{
		readonly Func<Task> execute;
		readonly Func<bool> canExecute;

		public AsyncCommand(Func<Task> execute, Func<bool> canExecute = null)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		protected override bool CanExecuteAllowed(object parameter) => canExecute == null || canExecute();

		protected override Task Run(object parameter) => execute();

		public bool TryExecute() => TryExecuteWith(null);
	}

	public class AsyncCommand<T> : AsyncCommandBase
	{
		readonly Func<T, Task> execute;

		public AsyncCommand(Func<T, Task> execute) { this.execute = execute; }

		protected override bool CanExecuteAllowed(object parameter) => true;

		protected override Task Run(object parameter) => execute((T)parameter);

		public bool TryExecute(T parameter) => TryExecuteWith(parameter);
	}
}
