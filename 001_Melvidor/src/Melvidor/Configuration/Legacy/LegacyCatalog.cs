using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy
{
    /// <summary>
    /// A printer of the legacy catalog; its profiles hold layer thicknesses with no nozzle level.
    /// </summary>
    public interface IPrinter : IConfigurationElement<IPrintingProfile>, IGuiElement
    {
    }

    /// <summary>
    /// The legacy catalog (M200 Plus, M300 Plus) that old project files are read against.
    /// </summary>
    public interface LegacyConfiguration : IConfigurationElement<IPrinter>
    {
    }

    /// <summary>
    /// Names of the legacy printers: each is both the catalog key and what their settings'
    /// GetRegKey returns.
    /// </summary>
    public static class Consts
    {
        public const string M200PlusName = "M200 Plus";

        public const string M300PlusName = "M300 Plus";
    }
}
