// Stand-in for the program's localized resource strings that the welcome screens read (Strings.*):
// their data is not in the tree. Each property returns its own key name; no table, no plain text.
public static partial class Strings
{
    public static string Connected => nameof(Connected);
}
