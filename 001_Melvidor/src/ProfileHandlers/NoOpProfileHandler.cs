/*
 * A profile version tracker whose printing-profile and quality apply steps do nothing;
 * EndurealPrinter returns it from GetFirmware.
 */
using FirmwareVersions;
using Melvidor.Configuration.Interfaces.Configurations;

namespace ProfileHandlers
{
    public class NoOpProfileHandler : ProfileVersionTracker
    {
        protected override void ApplyPrintingProfile(IPrintingProfile printingProfile)
        {
        }
        
        protected override void ApplyQuality(IQuality profile)
        {
        }
    }
}
