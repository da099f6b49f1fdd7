// Stand-in for the program's localized texts looked up by key (Melvidor.Base.TR.Get): their data
// is not in the tree. Get returns the key it is given; no table, no plain text.
namespace Melvidor.Base
{
    public static class TR
    {
        public static string Get(string key) => key;
    }
}
