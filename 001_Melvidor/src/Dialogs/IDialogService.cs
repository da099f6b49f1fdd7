/*
 * Declares dialog calls for text input, messages with optional title and details, and errors;
 * `ShowInput` returns the entered string.
 */
namespace Dialogs
{
    public interface IDialogService
    {
        string ShowInput(string message, string title = null, string defaultValue = null);

        void ShowMessage(string message, string title, string details = null);

        void ShowError(string message);
    }
}
