namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    /// <summary>
    /// File names of the user profiles and the separators of a call sent to the page.
    /// </summary>
    public static class ApplicationConstants
    {
        /// <summary>
        /// Folder under the application data folder (and beside the program, for the default
        /// profiles) that holds the print profiles.
        /// </summary>
        public const string ProfileFolder = "Profiles";

        /// <summary>
        /// An exported profile; importing it renames it to the user profile extension.
        /// </summary>
        public const string PrintingProfileExtension = ".printing";

        public const string UserProfileExtension = ".printing.regula";

        /// <summary>
        /// Separates the arguments of a page call, and closes it, as BaseService builds them.
        /// </summary>
        public const string ArgumentPartSeparator = ",";

        public const string ArgumentFinalizer = ");";

        /// <summary>
        /// Progress labels of saving a project and of loading one's models.
        /// </summary>
        public const string LoadingTitleSave = "LoadingTitleSave";

        public const string LoadingTitleImport = "LoadingTitleImport";
    }
}
