/*
 * Holds two strings, a caption and a message, exposed through get and set methods rather than
 * properties.
 */
namespace Dialogs
{
    public class TextPair
    {
        private string _caption;
        private string _message;

        public string GetFirstText() => _caption;
        public void SetFirstText(string value) => _caption = value;

        public string GetSecondText() => _message;
        public void SetSecondText(string value) => _message = value;
    }
}
