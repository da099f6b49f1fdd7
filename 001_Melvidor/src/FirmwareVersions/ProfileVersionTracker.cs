/*
 * Collects the firmware versions that a set of print settings needs and reports the highest of
 * them. Apply passes the material group, printing profile and quality, in that order, to hooks
 * that add versions to the shared Versions list. TakeLatestVersion then returns the maximum and
 * resets the list to only the base version, so each Apply batch is read once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Materials;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;

namespace FirmwareVersions
{
    public abstract class ProfileVersionTracker
    {
        protected Version BaseVersion;
        protected List<Version> Versions;

        /// <summary>
        /// Trackers that name no base version start from 0.0, so only the versions they collect
        /// count.
        /// </summary>
        protected ProfileVersionTracker() : this(new Version())
        {
        }

        protected ProfileVersionTracker(Version version)
        {
            Versions = new List<Version>();
            BaseVersion = version;
            Versions.Add(version);
        }

        /// <summary>
        /// The list is seeded with the base version, so Max has at least that element. For example,
        /// with base 0.0 and 5.8.1 added, the call returns 5.8.1 and leaves the list as just 0.0.
        /// </summary>
        public Version TakeLatestVersion()
        {
            Version result = Versions.Max();
            Versions = new List<Version> { BaseVersion };
            return result;
        }

        /// <summary>
        /// Adds 5.8.1 only when the Id equals "zcp-safe" exactly, with case and ordinal comparison;
        /// an override drops this rule unless it calls the base method.
        /// </summary>
        protected virtual void ApplyMaterialGroup(IMaterialGroup materialGroup)
        {
            if (materialGroup.Id == "zcp-safe")
            {
                Versions.Add(new Version("5.8.1"));
            }
        }

        protected abstract void ApplyPrintingProfile(IPrintingProfile printingProfile);

        protected abstract void ApplyQuality(IQuality quality);

        public void Apply(PrintSettings printSettings)
        {
            ApplyMaterialGroup(printSettings.MaterialGroup);
            ApplyPrintingProfile(printSettings.PrintingProfile);
            ApplyQuality(printSettings.Quality);
        }
    }
}
