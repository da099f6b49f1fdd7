// Stand-in for the program's localized configuration texts that hold the default start and end
// G-code (Solvitec.classic.Language.Configuration): their data is not in the tree. Each property
// returns its own key name; no table, no plain text.
namespace Solvitec.classic.Language
{
    public static class Configuration
    {
        public static string gCodeStart => nameof(gCodeStart);

        public static string gCodeEnd => nameof(gCodeEnd);
    }
}
