using System;
using System.Diagnostics;
using System.Net;
using Newtonsoft.Json;
using Melvidor.API.ApiClients.Models;
using Melvidor.API.ApiClients.StaticFiles.Models;
using Melvidor.API.Enums;

namespace Melvidor.Updater;

public static class UpdaterHelper
{
    public static string GetSolvitecUpdateUrl()
    {
        return GetUpdateUrl(ApplicationType.SolviTec);
    }
    public static string GetDentlabUpdateUrl()
    {
        return GetUpdateUrl(ApplicationType.DentLab);
    }

    public static void SelfDestruction(string path)
    {
        // Quotes are stripped so the path cannot close the quoted rmdir argument; null becomes an
        // empty path.
        var safePath = (path ?? string.Empty).Replace("\"", string.Empty);
        // The one-second timeout lets the calling process exit and release its folder before rmdir
        // runs.
        var psi = new ProcessStartInfo("cmd.exe", $"/k timeout /T 1 /NOBREAK >NUL & rmdir /s /q \"{safePath}\" & exit")
        {
            UseShellExecute = false,
            CreateNoWindow = true,
            WindowStyle = ProcessWindowStyle.Hidden
        };

        Process.Start(psi);
    }
    public static bool UrlResponds(string url)
    {
        if (string.IsNullOrWhiteSpace(url))
            return false;

        HttpWebResponse response = null;
        var request = (HttpWebRequest)WebRequest.Create(url);
        request.UserAgent = "Melvidor SolviTec Updater";
        request.Method = "HEAD";

        // Only WebException is caught; other exceptions from GetResponse propagate to the caller.
        var result = true;

        try
        {
            // Any HTTP error status also raises WebException, so only a success status counts as
            // responding.
            response = (HttpWebResponse)request.GetResponse();
        }
        catch (WebException)
        {
            result = false;
        }
        finally
        {
            response?.Close();
        }

        return result;
    }

    private static string GetUpdateUrl(ApplicationType appVersion)
    {
        string configUrl;
        switch (appVersion)
        {
            case ApplicationType.SolviTec:
                configUrl = "https://updates.example/SolviTecConfig.json";
                break;
            case ApplicationType.DentLab:
                configUrl = "https://updates.example/DentLabConfig.json";
                break;
            default:
                throw new NotImplementedException();
        }

        using var webClient = new WebClient();
        var jsonString = webClient.DownloadString(configUrl);
        // Throws if the payload lacks Data or has no Global entry in Updates.
        return JsonConvert
            .DeserializeObject<ApiBaseResponse<MelvidorStaticFilesSolvitecConfig>>(jsonString).Data
            .Updates[UpdateType.Global].WindowsInstallerLink;
    }
}
