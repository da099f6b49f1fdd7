namespace Tabs
{
    /// <summary>
    /// What a tab's browser shows, which decides the object bound to its page: the home page
    /// (FirstPage, jsLibrary), the cloud hub (Hub, cloudJs), or the printer page and projects
    /// (PrinterPage, Default: jsProxyAsync).
    /// </summary>
    public enum BrowserKind
    {
        Default,
        FirstPage,
        PrinterPage,
        Hub
    }
}
