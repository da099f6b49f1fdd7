// Stand-in for the program's string resources looked up by key (Melvidor.Barframe.Helper
// .ResourceHelper.GetStringValue): their data is not in the tree. GetStringValue returns the key it
// is given; no table, no plain text.
namespace Melvidor.Barframe.Helper
{
    public static class ResourceHelper
    {
        public static string GetStringValue(string key) => key;
    }
}
