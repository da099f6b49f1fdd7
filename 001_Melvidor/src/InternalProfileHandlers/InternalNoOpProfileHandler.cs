/*
 * A profile version tracker visible only inside its assembly, whose printing-profile and quality
 * apply steps both do nothing.
 */
using FirmwareVersions;
using Melvidor.Configuration.Interfaces.Configurations;

namespace InternalProfileHandlers
{
    internal class InternalNoOpProfileHandler : ProfileVersionTracker
    {
        protected override void ApplyPrintingProfile(IPrintingProfile printingProfile)
        {
        }
        
        protected override void ApplyQuality(IQuality profile)
        {
        }
    }
}
