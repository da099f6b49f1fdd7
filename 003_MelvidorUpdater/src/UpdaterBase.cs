/*
 * Works out where an update goes and where it comes from. GetArguments stores the update string,
 * asks the subclass for a working directory, and returns a two-item array: the local path to
 * replace, then the download URL. GetFileToReplace needs workDir and fileName, and
 * GetFileToDownload needs updateString, so both depend on GetArguments having run first.
 * GetAvailableVersion separately fetches a URL's body as text.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Melvidor.Updater;

public abstract class UpdaterBase
{
    public string updateString;
    public string workDir;
    public string fileName;
    public string[] arguments;

    public abstract string CreateDefaultWorkDir();

    public string[] GetArguments(string updateUrl)
    {
        updateString = updateUrl;
        if (!string.IsNullOrWhiteSpace(updateString))
        {
            workDir = CreateDefaultWorkDir();
            fileName = GetFileName();

            arguments = new string[2];
            arguments[0] = GetFileToReplace();
            arguments[1] = GetFileToDownload();
        }

        // If the string is blank, nothing is reassigned, so this returns the previous array, or
        // null on the first call.
        return arguments;
    }

    public string GetFileName()
    {
        return Path.GetFileName(updateString);
    }

    public string GetFileToReplace()
    {
        return Path.Combine(workDir, fileName);
    }

    public string GetFileToDownload()
    {
        var url = updateString.Split(';', '\t', ' ').Last();
        return url;
    }

    public string GetAvailableVersion(string updateUrl)
    {
        string data;
        try
        {
            var request = (HttpWebRequest)WebRequest.Create(updateUrl);
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                // An empty charset falls back to UTF-8.
                var encoding = string.IsNullOrEmpty(response.CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(response.CharacterSet);
                using (var sourceStream = response.GetResponseStream())
                {
                    using (var reader = new StreamReader(sourceStream ?? throw new InvalidOperationException(), encoding))
                    {
                        data = reader.ReadToEnd();
                    }
                }
            }
        }
        catch (Exception)
        {
            // Any failure returns null, including an error HTTP status, which GetResponse raises
            // as an exception.
            return null;
        }

        return data;
    }
}
