// Stand-in for the program's default G-code texts (Melvidor.Base.GCodes): their data is not in the
// tree. Each property returns its own key name; no table, no plain text.
namespace Melvidor.Base
{
    public static class GCodes
    {
        public static string StartGCodeDefaultZS3 => nameof(StartGCodeDefaultZS3);

        public static string EndGCodeDefaultZS3 => nameof(EndGCodeDefaultZS3);
    }
}
