namespace AsciiStlImport
{
    /// <summary>
    /// Line keywords and separators of the vertex/face text format that AsciiStlImporter reads:
    /// "#" comments, "v x y z" vertices, "f a b c ..." faces; a backslash separates like a space.
    /// </summary>
    internal static class Commands
    {
        public const string COMMENT = "#";
        public const string VERTEX = "v";
        public const string FACET = "f";
        public static readonly char[] SEPARATOR = { ' ', '\\' };
    }
}
