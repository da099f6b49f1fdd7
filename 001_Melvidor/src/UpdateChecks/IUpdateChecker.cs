/*
 * Update handling per UpdateType: check availability, fetch info or a release entry, apply an
 * update, compare two version strings, or check at once.
 */
using UpdateModels;
using UpdateReleases;
using Melvidor.API.Enums;

namespace UpdateChecks
{
    public interface IUpdateChecker
    {
        bool IsUpdateAvailable(UpdateType updateType);

        void Update(UpdateType updaterType);

        UpdateInfo GetUpdateInfo(UpdateType updateType);

        UpdateRelease GetUpdateEntry(UpdateType updateType);

        int CompareVersions(string first, string second);

        void CheckNow();
    }
}
