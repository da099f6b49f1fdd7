/*
 * Declares a browser contract that takes a callback object, logs out and navigates to a URL.
 */
namespace Account.Browser
{
    public interface IAccountBrowser
    {
        void RegisterCallback(object callback);

        void Logout();

        void GoToUrl(string url);
    }
}
