namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    /// <summary>
    /// Names of the page's controllers that the project services call. The model controller is
    /// the one addModel goes to (ProjectModelService), which also takes the model's vertex and
    /// triangle chunks.
    /// </summary>
    public static class JsGlobals
    {
        public const string POLYGONS_ANGULAR_CONTROLLER = "projectModelCtrl";
        public const string CANVAS_2D_PLANAR_ZSUPPORTS = "modelData";
        public const string THREE_RESULTS_ANGULAR_CONTROLLER = "SceneController";
    }

    /// <summary>
    /// Keys of the texts the page shows for progress and messages; the page translates each key.
    /// </summary>
    public static class QMLMessages
    {
        public const string ADD_TEXT_PROGRESS_TEXT = "ADD_TEXT_PROGRESS_TEXT";
        public const string AUTOROTATE_PROGRESS_TITLE = "AUTOROTATE_PROGRESS_TITLE";
        public const string CANCEL = "CANCEL";
        public const string ERR_OCCURRED = "ERR_OCCURRED";
        public const string FILE_ADDING_MODEL_TO_PROJECT_TITLE = "FILE_ADDING_MODEL_TO_PROJECT_TITLE";
        public const string FILE_NO_SPACE_FOR_NEW_MODEL = "FILE_NO_SPACE_FOR_NEW_MODEL";
        public const string MODEL_ANALYZING_TITLE = "MODEL_ANALYZING_TITLE";
        public const string NOT_ALL_MODELS_ARE_FILTERED_ERR_MESSAGE = "NOT_ALL_MODELS_ARE_FILTERED_ERR_MESSAGE";
        public const string PROGRESS_SPLIT_MODELS = "PROGRESS_SPLIT_MODELS";
    }

    /// <summary>
    /// Labels of the progress the page shows while a file loads.
    /// </summary>
    public static class Label
    {
        public const string LoadingFile = "LoadingFile";
    }

    /// <summary>
    /// Message box ids the page knows, beside the numbered ones the services send directly (15 a
    /// message to display). Error is also the box for a generic error.
    /// </summary>
    public static class MessageBoxType
    {
        public const int Error = 0;
        public const int Information = 1;
        public const int Warning = 2;
        public const int Success = 4;
        public const int Confirm = 5;
        public const int OpenFileError = 8;
        public const int ImportZCodeError = 9;
    }

    /// <summary>
    /// Message box ids of the thin-wall analysis. The page that knows them is not in the tree;
    /// these are numbers no other service sends.
    /// </summary>
    public static class MessageId
    {
        public const int THIN_WALL_SHOWED = 41;
        public const int INCORRECT_MESH_FIX = 42;
        public const int THIN_WALL_SIZE_WARNING = 43;
    }

    /// <summary>
    /// The project tab's stages, as a session's CurrentProjectState holds them.
    /// </summary>
    public static class ProjectStateTypes
    {
        public const string Arrange = "arrange";
        public const string Preparation = "preparation";
        public const string AutoRotate = "autorotate";
    }

    /// <summary>
    /// A single value sent to the page as JSON ({"Value": ...}).
    /// </summary>
    public class ValueContainer<T>
    {
        public T Value { get; set; }

        public ValueContainer(T value)
        {
            Value = value;
        }
    }

    public class StringValueContainer : ValueContainer<string>
    {
        public StringValueContainer(string value) : base(value)
        {
        }
    }
}
