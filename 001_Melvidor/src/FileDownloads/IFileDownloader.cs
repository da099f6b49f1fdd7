/*
 * Downloads a web URL asynchronously and returns the Stream wrapped in an ApiResponse.
 */
using System.IO;
using System.Threading.Tasks;
using ApiModels;

namespace FileDownloads
{
    public interface IFileDownloader
    {
        Task<ApiResponse<Stream>> DownloadFile(string webFileUrl);
    }
}
