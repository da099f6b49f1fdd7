/*
 * Version tracker that overrides both the printing-profile hook and the quality hook with empty
 * bodies, so this class applies nothing.
 */
using FirmwareVersions;
using Melvidor.Configuration.Interfaces.Configurations;

namespace ProfileOverrides
{
    public class PrintingProfileOverrides : ProfileVersionTracker
    {
        protected override void ApplyPrintingProfile(IPrintingProfile profile) { }
        protected override void ApplyQuality(IQuality quality) { }
    }
}
