// Stand-in for the program's localized resource strings that hold the default start and end
// G-code (Strings.String_0, String_1): their data is not in the tree. Each property returns its
// own key name; no table, no plain text.
public static partial class Strings
{
    public static string String_0 => nameof(String_0);

    public static string String_1 => nameof(String_1);
}
