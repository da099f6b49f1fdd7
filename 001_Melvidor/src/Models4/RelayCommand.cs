namespace Models4
{
  using System;
  using System.Windows.Input;

  /// <summary>
  /// The command NotificationItem builds from a can-run test and an action (missing from the tree):
  /// both get the command parameter.
  /// </summary>
  public class RelayCommand : ICommand
  {
    private readonly Predicate<object> canExecute;
    private readonly Action<object> execute;

    public RelayCommand(Predicate<object> canExecute, Action<object> execute)
    {
      this.canExecute = canExecute;
      this.execute = execute;
    }

    public event EventHandler CanExecuteChanged
    {
      add { CommandManager.RequerySuggested += value; }
      remove { CommandManager.RequerySuggested -= value; }
    }

    public bool CanExecute(object parameter) => this.canExecute(parameter);

    public void Execute(object parameter) => this.execute(parameter);
  }
}
