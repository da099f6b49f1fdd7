/*
 * Appends a Version to the inherited Versions collection whenever a printing profile id or a
 * quality name matches one of the literals below. Profiles and qualities are handled by separate
 * overrides, and a call that matches nothing leaves Versions unchanged.
 */
using System;
using FirmwareVersions;

namespace App.Firmware
{
    internal class PrintingProfileVersionRules : ProfileVersionTracker
    {
        protected override void ApplyPrintingProfile(Melvidor.Configuration.Interfaces.Configurations.IPrintingProfile profile)
        {
            // Id checks use exact, case-sensitive string equality, and every branch compares the
            // same Id against different literals, so one call adds at most one version.
            if (profile.Id == "ABS_HT_PLUS")
            {
                Versions.Add(new Version("3.0.0.0"));
            }
            if (profile.Id == "ABS_HT_WEAK")
            {
                Versions.Add(new Version("3.0.0.0"));
            }
            if (profile.Id == "ABS_HT_SMOOTH" || profile.Id == "ABS_HT_SHINE")
            {
                Versions.Add(new Version("3.0.0.0"));
            }
            if (profile.Id == "PA_ALLROUND_PRO" || profile.Id == "PA_ALLROUND_PRO_II")
            {
                Versions.Add(new Version("1.0.0.0"));
            }
            if (profile.Id == "WOOD_FLAX")
            {
                Versions.Add(new Version("1.2.2.0"));
            }
        }

        protected override void ApplyQuality(Melvidor.Configuration.Interfaces.Configurations.IQuality quality)
        {
            // Quality names are compared ignoring case under the invariant culture, so "stealth"
            // also matches; a null Name would throw here.
            if (quality.Name.Equals("Stealth", StringComparison.InvariantCultureIgnoreCase))
            {
                Versions.Add(new Version("3.0.0.0"));
            }
        }
    }
}
