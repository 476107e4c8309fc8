/*
 * A command contract taking one parameter: CanExecute tests it, Execute runs it.
 */
namespace System.Windows.Input
{
	public interface ICommand
	{
		bool CanExecute(object parameter);

		void Execute(object parameter);
	}
}
