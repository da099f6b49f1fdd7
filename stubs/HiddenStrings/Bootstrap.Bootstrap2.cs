// Stand-in for the start-up hook of the program's hidden string tables, which some constructors
// call before they read hidden text. The stand-in tables (the other files here) return the key as
// decimal text and need no preparing, so Initialize has nothing to do.
namespace Bootstrap
{
    public static class Bootstrap2
    {
        public static void Initialize()
        {
        }
    }
}
