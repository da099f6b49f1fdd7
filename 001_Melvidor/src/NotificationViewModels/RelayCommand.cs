namespace NotificationViewModels
{
  using System;
  using System.Windows.Input;

  /// <summary>
  /// A command made of two delegates: whether it can run, and what it runs. Both get the command
  /// parameter.
  /// </summary>
  public class RelayCommand : ICommand
  {
    private readonly Func<object, bool> canExecute;
    private readonly Action<object> execute;

    public RelayCommand(Func<object, bool> canExecute, Action<object> execute)
    {
      this.canExecute = canExecute;
      this.execute = execute;
    }

    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter)
    {
      return this.canExecute(parameter);
    }

    public void Execute(object parameter)
    {
      this.execute(parameter);
    }
  }
}
