/*
 * Decides whether a newer release exists among the active printer's update entries, notifies the
 * user and launches the installer. The value from GetLanguage serves as the installed version and
 * is compared part by part with each entry's Version through CompareVersions, which GetUpdateInfo,
 * GetUpdateEntry and IsUpdateAvailable all share. IsUpdateAvailable paces pop-ups by a timestamp
 * saved through the file locator under "LastDatePopUpShown". Update clears a working folder under
 * AppDataPath, unpacks an embedded updater archive into it and starts the updater from there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using UpdateModels;
using UpdateReleases;
using App.State;
using App.Files.Contracts;
using Updates;
using Melvidor.Notifications.Abstract;
using Melvidor.API.Enums;
using Melvidor.IO.Properties;
using System.IO.Compression;
using Diagnostics = System.Diagnostics;
namespace UpdateChecking
{
    public class UpdateChecker : UpdateChecks.IUpdateChecker
    {
        private readonly string _stableInstallerName;

        private readonly string _betaInstallerName;

        private string _installationPath;

        private readonly IApplicationContext _applicationContext;

        private readonly IFileLocator _fileLocator;

        private readonly INotificationService _notificationService;

        public UpdateChecker(IApplicationContext applicationContext, IFileLocator fileLocator, INotificationService notificationService)
        {
            _applicationContext = applicationContext;
            _fileLocator = fileLocator;
            _notificationService = notificationService;
            // Both installer names are fixed here from IsDatabaseAccessible at construction and do
            // not follow later changes, though DownloadInstaller checks it again when it picks the
            // embedded resource.
            _stableInstallerName = _applicationContext.IsDatabaseAccessible() ? "Install_Dentlab_Updater.exe" : "Install_AMCOE_Updater.exe";
            _betaInstallerName = _applicationContext.IsDatabaseAccessible() ? "Install_Dentlab_Beta_Updater.exe" : "Install_AMCOE_Beta_Updater.exe";
        }

        public void CheckNow()
        {

            UpdateInfo stableVersion = GetUpdateInfo(UpdateType.Stable);
            UpdateInfo betaVersion = GetUpdateInfo(UpdateType.Beta);

            // Beta is checked before stable, and each notification needs both a newer active
            // release and a reachable installer link; GetUpdateEntry here also calls
            // SetAvailability(false) on a newer entry.
            if (!betaVersion.IsLatest && UpdateHelper.IsUrlReachable(GetUpdateEntry(UpdateType.Beta).WindowsInstallerLink))
                _notificationService.NewVersionNotification(betaVersion.Version, isBeta: true, _applicationContext.IsDatabaseAccessible());

            if (!stableVersion.IsLatest && UpdateHelper.IsUrlReachable(GetUpdateEntry(UpdateType.Stable).WindowsInstallerLink))
                _notificationService.NewVersionNotification(stableVersion.Version, isBeta: false, _applicationContext.IsDatabaseAccessible());
        }

        public void Update(UpdateType updaterType)
        {
            // The working folder is cleared first, even when the method then returns early because
            // no entry exists.
            SetInstallPath();
            if (_applicationContext?.GetActivePrinter()?.Updates == null)
            {
                return;
            }


            UpdateRelease v;
            _applicationContext.GetActivePrinter().Updates.TryGetValue(updaterType, out v);
            if (v == null)
                return;

            // When IsInitialized is true, the Mac installer link is opened through the shell and
            // nothing is downloaded.
            if (_applicationContext.IsInitialized())
            {
                Diagnostics::Process.Start(new Diagnostics::ProcessStartInfo(v.MacInstallerLink)
                {
                    UseShellExecute = true
                });
                return;
            }

            // The embedded archive is written under the beta installer name and extracted into the
            // same folder, and the process started next is the file named by the stable installer
            // name in that folder.
            DownloadInstaller(Path.Combine(_installationPath, _betaInstallerName));
            string localInstallerPath = Path.Combine(_applicationContext.AppDataPath, Path.GetFileName(v.WindowsInstallerLink));
            string stableInstallerPath = Path.Combine(_installationPath, _stableInstallerName);
            var startInfo = new Diagnostics::ProcessStartInfo(stableInstallerPath);
            // The updater gets two arguments: a target path in AppDataPath named after the last
            // segment of the Windows link, and the link itself.
            startInfo.ArgumentList.Add(localInstallerPath);
            startInfo.ArgumentList.Add(v.WindowsInstallerLink);
            Diagnostics::Process.Start(startInfo);
        }

        private void SetInstallPath()
        {
            _installationPath = Path.Combine(_applicationContext.AppDataPath, "upd");


            if (Directory.Exists(_installationPath)) //clear install directory
            {
                try
                {
                    // Recursive delete; any failure is swallowed and the old folder contents stay
                    // in place.
                    Directory.Delete(_installationPath, true);
                }
                catch (Exception)
                {
                }
            }
        }

        private void DownloadInstaller(string inst)
        {
            if (!Directory.Exists(_installationPath))
            {
                try
                {
                    // A failure to create the folder is ignored here, so the write that follows
                    // fails instead.
                    Directory.CreateDirectory(_installationPath);
                }
                catch
                {
                }
            }

            // get the resource into a byte array
            File.WriteAllBytes(inst, _applicationContext.IsDatabaseAccessible() ? Resources.Melvidor_DENTLAB_Updater : Resources.Melvidor_SOLVITEC_Updater);
            ZipFile.ExtractToDirectory(inst, _installationPath);
        }

        public bool IsUpdateAvailable(UpdateType updaterType)
        {
            Dictionary<UpdateType, UpdateRelease> updates = _applicationContext?.GetActivePrinter()?.Updates;
            // A missing, inactive, blank-linked or unreachable entry ends the check with false
            // before the pop-up date is read.
            if (updates == null || updates.Count == 0 || !updates.ContainsKey(updaterType) || !updates[updaterType].IsActive ||
                string.IsNullOrWhiteSpace(updates[updaterType].WindowsInstallerLink) ||
                !UpdateHelper.IsUrlReachable(updates[updaterType].WindowsInstallerLink)
            )
                return false;

            // TryParse leaves the default DateTime when nothing is stored or the value cannot be
            // parsed, so a first run compares against the earliest DateTime.
            var currentDate = GetAlertAvailableWhen().Date;
            var isNewVersion = CompareVersions(_applicationContext.GetLanguage(), updates[updaterType].Version) < 0;

            // A newer release added on or after the day of the last pop-up is shown at once, and
            // the timestamp is refreshed.
            if (isNewVersion && updates[updaterType].DateAdded >= currentDate)
            {
                SetLastDatePopUpShown();
                return true;
            }
            currentDate = currentDate.AddDays(1);
            // Otherwise pop-ups come at most once per day: from the day after the last pop-up, the
            // timestamp is refreshed and isNewVersion is returned, even when it is false.
            if (currentDate <= DateTime.Now)
            {
                SetLastDatePopUpShown();
                return isNewVersion;
            }

            return false;
        }

        public int CompareVersions(string currentVersion, string updateVersion)
        {
            // A blank version on either side counts as equal, so nothing is reported as newer.
            if (string.IsNullOrWhiteSpace(currentVersion) || string.IsNullOrWhiteSpace(updateVersion))
                return 0;

            // Each part must be an integer, since a non-numeric part makes int.Parse throw.
            int[] current = currentVersion.Split('.').Select(int.Parse).ToArray();
            int[] update = updateVersion.Split('.').Select(int.Parse).ToArray();

            // Missing trailing parts count as 0: "1.2" against "1.2.0" is equal, while "1.2"
            // against "1.10" compares 2 with 10 and returns a negative value, meaning the update
            // is newer.
            for (int i = 0; i < Math.Max(current.Length, update.Length); i++)
            {
                int currentPart = i < current.Length ? current[i] : 0;
                int updatePart = i < update.Length ? update[i] : 0;
                int comparison = currentPart.CompareTo(updatePart);
                if (comparison != 0)
                {
                    return comparison;
                }
            }

            return 0;
        }

        private void SetLastDatePopUpShown() => _fileLocator.SetString("LastDatePopUpShown", DateTime.Now.ToString(("yyyy-MM-dd hh:mm:ss")), null);

        private DateTime GetAlertAvailableWhen()
        {
            DateTime.TryParse(_fileLocator.Locate("LastDatePopUpShown", null, null), out var date);

            return date;
        }

        public UpdateInfo GetUpdateInfo(UpdateType updaterType)
        {
            // These defaults describe the installed version as the latest and are returned
            // unchanged when there are no entries, no entry of this type, or any exception, such
            // as a version part that is not a number.
            UpdateInfo response = new UpdateInfo
            {
                IsLatest = true,
                Version = _applicationContext.GetLanguage()
            };

            try
            {
                if (_applicationContext?.GetActivePrinter()?.Updates == null)
                {
                    return response;
                }

                UpdateRelease v;
                _applicationContext.GetActivePrinter().Updates.TryGetValue(updaterType, out v);
                if (v == null)
                    return response;

                // Compare versions
                if (CompareVersions(response.Version, v.Version) < 0)
                {
                    // A newer but inactive release still leaves IsLatest true.
                    if (v.IsActive)
                    {
                        response.Version = v.Version;
                        response.IsLatest = false;
                    }
                }

                return response;
            }
            catch (Exception)
            {
                return response;
            }
        }

        public UpdateRelease GetUpdateEntry(UpdateType updateType)
        {
            if (_applicationContext?.GetActivePrinter()?.Updates == null)
                return null;

            UpdateRelease v;
            _applicationContext.GetActivePrinter().Updates.TryGetValue(updateType, out v);
            if (v == null)
                return null;

            // A newer entry is marked unavailable through SetAvailability(false) before it is
            // returned, and equal or older entries are returned untouched.
            if (CompareVersions(_applicationContext.GetLanguage(), v.Version) < 0)
                v.SetAvailability(false);

            return v;
        }
    }
}
