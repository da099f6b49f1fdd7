/*
 * Performs file and directory operations on a remote FTP server at port 8003 through FluentFTP.
 * Each method first puts a string-table prefix in front of a path that does not start with '/'. It
 * then opens its own client with 15-second connect and read timeouts, runs one operation and
 * disposes the client. Failures are caught and returned as false or an empty listing instead of
 * being thrown. UploadFile stores a new CancellationTokenSource in a static field, and
 * CancelSendingFile cancels that source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using FluentFTP;
using Melvidor.Wifi.Implementations.JsonClasses;

public static class FtpFileService
{    
    /// <summary>
    /// Both credentials are read from the string table when the class is first initialized. Every
    /// method except UploadFile uses DefaultCredential, and UploadFile takes its credential from
    /// the caller.
    /// </summary>
    public static readonly NetworkCredential DefaultCredential = new NetworkCredential(StringResources.StringTable.GetMessage(78288), StringResources.StringTable.GetMessage(78288));
    public static readonly NetworkCredential AltCredential = new NetworkCredential(StringResources.StringTable.GetMessage(78306), StringResources.StringTable.GetMessage(78288));

    public static bool DownloadFile(string host, string remoteFilePath, string localFilePath, ActionProgress progress = null)
    {
        // FirstOrDefault yields '\0' for an empty path, so an empty path also gets the prefix. A
        // null path throws here, before the try block.
        if (remoteFilePath.FirstOrDefault() != '/')
        {
            remoteFilePath = StringResources.StringTable.GetMessage(77554) + remoteFilePath;
        }

        try
        {
            using (var ftpClient = new FluentFTP.FtpClient(host, 8003, DefaultCredential))
            {
                ftpClient.ConnectTimeout = 15000;
                ftpClient.ReadTimeout = 15000;
                
                // The result is true only for FtpStatus.Success. An existing local file is
                // overwritten and the download is not verified.
                return ftpClient.DownloadFile(@localFilePath, @remoteFilePath, FtpLocalExists.Overwrite, FtpVerify.None, progress == null ? null : p => progress.Report(p.Progress)) == FtpStatus.Success;
            }
        }
        catch
        {
        }

        return false;
    }

    public static async Task<bool> UploadFile(string host, NetworkCredential networkCredential, string remoteFilePath = "/", string localFilePath = "", ActionProgress progress = null)
    {
        if (remoteFilePath.FirstOrDefault() != '/')
        {
            remoteFilePath = StringResources.StringTable.GetMessage(77554) + remoteFilePath;
        }

        // The source is replaced on every call, so CancelSendingFile only reaches the most recent
        // upload.
        cancellationTokenSource = new CancellationTokenSource();
        try
        {
            // Zero is reported before connecting, so the callback fires once even when the
            // connection then fails.
            progress?.Report(0);
            using (var ftpClient = new FluentFTP.FtpClient(host, 8003, networkCredential))
            {
                ftpClient.ConnectTimeout = 15000;
                ftpClient.ReadTimeout = 15000;

                // The true argument tells FluentFTP to create missing remote directories, and an
                // existing remote file is overwritten.
                return await ftpClient.UploadFileAsync(@localFilePath, @remoteFilePath, FtpRemoteExists.Overwrite, true,
                    FtpVerify.None, progress == null ? null : new Progress<FtpProgress>(p => progress.Report(p.Progress)),
                    cancellationTokenSource.Token) == FtpStatus.Success;
            }
        }
        catch 
        {
        }

        return false;
    }

    public static bool DeleteRemoteFile(string host, string remotePath)
    {
        if (remotePath.FirstOrDefault() != '/')
        {
            remotePath = StringResources.StringTable.GetMessage(77554) + remotePath;
        }

        try
        {
            using (var ftpClient = new FluentFTP.FtpClient(host, 8003, DefaultCredential))
            {
                ftpClient.ConnectTimeout = 15000;
                ftpClient.ReadTimeout = 15000;
                // DeleteFile returns nothing, so true here only means that no exception was
                // thrown.
                ftpClient.DeleteFile(@remotePath);
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    public static bool DeleteRemoteDirectory(string host, string remotePath)
    {
        if (remotePath.FirstOrDefault() != '/')
        {
            remotePath = StringResources.StringTable.GetMessage(77554) + remotePath;
        }

        try
        {
            using (var ftpClient = new FluentFTP.FtpClient(host, 8003, DefaultCredential))
            {
                ftpClient.ConnectTimeout = 15000;
                ftpClient.ReadTimeout = 15000;
                ftpClient.DeleteDirectory(@remotePath);
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    public static bool CreateRemoteDirectory(string host, string remotePath)
    {
        if (remotePath.FirstOrDefault() != '/')
        {
            remotePath = StringResources.StringTable.GetMessage(77554) + remotePath;
        }

        try
        {
            using (var ftpClient = new FluentFTP.FtpClient(host, 8003, DefaultCredential))
            {
                ftpClient.ConnectTimeout = 15000;
                ftpClient.ReadTimeout = 15000;
                ftpClient.CreateDirectory(@remotePath);
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    public static IEnumerable<ZFile> ListRemoteFiles(string host, string remotePath = "/")
    {
        // A null path becomes the prefix string alone, whereas the other methods throw on null.
        if (remotePath == null)
        {
            remotePath = StringResources.StringTable.GetMessage(77554);
        }

        if (remotePath.FirstOrDefault() != '/')
        {
            remotePath = StringResources.StringTable.GetMessage(77554) + remotePath;
        }

        try
        {
            using (var ftpClient = new FluentFTP.FtpClient(host, 8003, DefaultCredential))
            {
                ftpClient.ConnectTimeout = 15000;
                ftpClient.ReadTimeout = 15000;
                // GetListing runs before the client is disposed. Only the ZFile projection and the
                // sort by type and then name are deferred until the caller enumerates.
                return ftpClient.GetListing(remotePath).Select(x => new ZFile(x)).OrderBy(f => f.Type).ThenBy(f => f.Name);
            }
        }
        catch (Exception ex)
        {
        }

        // This line is reached only after an exception.
        return new List<ZFile>();
    }

    public static void CancelSendingFile()
    {
        // This requires an earlier UploadFile call, because the field stays null until one
        // happens.
        cancellationTokenSource.Cancel();
    }

    private static CancellationTokenSource cancellationTokenSource;
}
