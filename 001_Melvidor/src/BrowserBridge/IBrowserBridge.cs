/*
 * Contract for browser actions: register a callback, log out, and navigate to a URL.
 */
namespace BrowserBridge
{
    public interface IBrowserBridge
    {
        void RegisterCallback(object callback);

        void Logout();

        void GoToUrl(string url);
    }
}
