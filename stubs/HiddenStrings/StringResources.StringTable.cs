// Stand-in for the program's hidden message table: its data is not in the tree. It returns the
// key as decimal text (GetMessage(25076) returns "25076"); no table, no decoding.
namespace StringResources
{
    public static class StringTable
    {
        public static string GetMessage(int key) => key.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
