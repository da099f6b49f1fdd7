using System;
using Loading.Contracts;
using Loading.Data;
using PrinterSetup;
using LegacyPrinterSetup;
using ClassicPrinterSetup;

namespace Melvidor.Tests.Configuration
{
    /// <summary>The three catalogs are process-wide singletons: loads them once, as StartupApplication.LoadFormats does.
    /// Tests that read them share one collection, so none adds to a catalog while another enumerates it.</summary>
    public static class Catalogs
    {
        private static readonly Lazy<bool> Loaded = new Lazy<bool>(() =>
        {
            ((ILoader)new PrinterConfigLoader()).Load(new PrintSettings3());
            ((ILoader)new DefaultPrinterLoader()).Load(new PrintSettings3());
            ((ILoader)new PrintingProfileLoader()).Load(new PrintSettings3());
            return true;
        });

        public static void Load() => _ = Loaded.Value;
    }
}
