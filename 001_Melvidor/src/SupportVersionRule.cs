using Melvidor.Classic.Configuration.Interfaces.Configurations;
using System;

internal class SupportVersionRule : ProfileRuleBase
{
	/// <summary>
	/// A Version is added to Versions only when SupportId matches this one value.
	/// </summary>
	protected override void ApplyPrintingProfile(IPrintingProfile profile)
	{
		if (profile.SupportId == GCodeResources.GCodeTemplates.zp76GhknG1a(21416))
		{
			// The Version constructor throws if the string is not a valid version.
			Versions.Add(new Version(GCodeResources.GCodeTemplates.zp76GhknG1a(30766)));
		}
	}

	protected override void ApplyQuality(IQuality quality) { }
}
