// Stand-in for the program's hidden string lookup: its data is not in the tree. Each accessor
// returns the key as decimal text (GetString(28172) returns "28172"); no table, no decoding.
namespace StringLookup
{
    public static class StringTable
    {
        public static string GetString(int key) => key.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string Get(int key) => GetString(key);

        public static string gjoazyZf1pX(int key) => GetString(key);
    }
}
