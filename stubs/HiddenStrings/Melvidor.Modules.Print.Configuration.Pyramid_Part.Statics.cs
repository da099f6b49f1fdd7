// Stand-in for the program's default G-code texts (Melvidor.Modules.Print.Configuration.Pyramid_Part
// .Statics): their data is not in the tree. Each property returns its own key name; no table, no
// plain text.
namespace Melvidor.Modules.Print.Configuration.Pyramid_Part
{
    public static class Statics
    {
        public static string DefaultStartGCode => nameof(DefaultStartGCode);

        public static string DefaultEndGCode => nameof(DefaultEndGCode);
    }
}
