// Stand-in for the program's hidden G-code templates: their data is not in the tree. Each accessor
// returns the key as decimal text (GetTemplate(21964) returns "21964"); no table, no decoding.
namespace GCodeResources
{
    public static class GCodeTemplates
    {
        public static string GetString(int key) => key.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string GetTemplate(int key) => GetString(key);

        public static string GetText(int key) => GetString(key);

        public static string Get(int key) => GetString(key);

        public static string zp76GhknG1a(int key) => GetString(key);
    }
}
