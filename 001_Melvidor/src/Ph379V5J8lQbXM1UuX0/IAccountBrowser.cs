namespace Ph379V5J8lQbXM1UuX0
{
    /// <summary>
    /// Browser used for account sign-in, sign-out and navigation.
    /// </summary>
    public interface IAccountBrowser
    {
        void RegisterCallback(object callback);

        void Logout();

        void GoToUrl(string url);
    }
}
