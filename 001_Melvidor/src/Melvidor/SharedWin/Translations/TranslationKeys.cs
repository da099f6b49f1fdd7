namespace Melvidor.SharedWin.Translations
{
    /// <summary>
    /// The welcome screen's translation keys that RestorePasswordLabels reads (missing from the
    /// tree); each key is its own name, looked up through WelcomeScreen.Translate.
    /// </summary>
    public static class TSsWelcomeScreen
    {
        public const string TALBE_RESTORE_PASSWORD_INCLOUD = nameof(TALBE_RESTORE_PASSWORD_INCLOUD);
        public const string TALBE_RESTORE_PASSWORD_INCLOUD_INSTRUCTION = nameof(TALBE_RESTORE_PASSWORD_INCLOUD_INSTRUCTION);
        public const string TALBE_RESTORE = nameof(TALBE_RESTORE);
        public const string TALBE_FIRST_TIME_HERE = nameof(TALBE_FIRST_TIME_HERE);
        public const string TALBE_START_NOW_UPPER = nameof(TALBE_START_NOW_UPPER);
        public const string TALBE_ENTER_CORRECT_EMAIL = nameof(TALBE_ENTER_CORRECT_EMAIL);
        public const string TALBE_PASSWORD_RESET_SUCCESS = nameof(TALBE_PASSWORD_RESET_SUCCESS);
    }

    /// <summary>
    /// Translation keys shared by several screens.
    /// </summary>
    public static class TSsCommon
    {
        public const string TALBE_LOGIN = nameof(TALBE_LOGIN);
        public const string TALBE_LOGIN_UPPER = nameof(TALBE_LOGIN_UPPER);
    }
}
