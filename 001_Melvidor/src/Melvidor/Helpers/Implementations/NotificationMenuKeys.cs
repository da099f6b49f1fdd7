namespace Melvidor.Helpers.Implementations
{
    /// <summary>
    /// Resource keys of the styles the menu buttons check their own style against (missing from the
    /// tree): MainMenuController gives the notification button the style of this key.
    /// </summary>
    public static class StylesKeys
    {
        public const string ContextMenuStyleKey = "NotificationMenuButtonStyle";
    }

    /// <summary>
    /// Translation keys of the notification list's captions; each key is its own name.
    /// </summary>
    public static class Translation
    {
        public const string ClearAllTranslatonKey = nameof(ClearAllTranslatonKey);
        public const string NotificationsTranslatonKey = nameof(NotificationsTranslatonKey);
        public const string NoNotificationsTranslatonKey = nameof(NoNotificationsTranslatonKey);
    }
}
