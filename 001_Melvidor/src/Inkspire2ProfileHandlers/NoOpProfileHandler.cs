/*
 * Profile version tracker that applies nothing: both the printing profile hook and the quality
 * hook are empty overrides.
 */
using FirmwareVersions;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Inkspire2ProfileHandlers;

internal class NoOpProfileHandler : ProfileVersionTracker
{
    protected override void ApplyPrintingProfile(IPrintingProfile pp)
    {
    }

    protected override void ApplyQuality(IQuality q)
    {
    }
}
