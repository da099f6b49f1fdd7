/*
 * Adds a version to Versions when a printing profile's Id equals one of the string-table entries
 * checked. Two ids share one version, a third id gets another, other profiles add nothing, and
 * quality settings are ignored.
 */
using System;
using FirmwareVersions;
using Melvidor.Configuration.Interfaces.Configurations;

namespace PrintingProfileRules
{
	internal class PrintingProfileVersionRule : ProfileVersionTracker
	{
		protected override void ApplyPrintingProfile(IPrintingProfile profile)
		{
			if (profile.Id == StringResources.StringTable.GetMessage(28612) || profile.Id == StringResources.StringTable.GetMessage(28620))
			{
				this.Versions.Add(new Version(StringResources.StringTable.GetMessage(41374)));
			}
			if (profile.Id == StringResources.StringTable.GetMessage(27202))
			{
				this.Versions.Add(new Version(StringResources.StringTable.GetMessage(41388)));
			}
		}

		protected override void ApplyQuality(IQuality quality)
		{
		}
	}
}
