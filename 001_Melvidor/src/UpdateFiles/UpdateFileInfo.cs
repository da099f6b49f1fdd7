/*
 * Turns a source string into a local target path and a download reference, with the target
 * directory supplied by a subclass. It also fetches text over HTTP.
 */
using System;
using System.IO;

namespace UpdateFiles
{
    public abstract class UpdateFileInfo
    {
        public string RawSource;
        public string TargetDirectory;
        public string FileName;
        public string[] ResultPaths;

        public abstract string GetDirectory();

        /// <summary>
        /// For blank input nothing is recomputed, and the previous ResultPaths, possibly null, is
        /// returned. Otherwise "mirror;files/app.zip" with directory D gives D combined with
        /// app.zip, then files/app.zip. The file name is the part after the last path separator,
        /// and the second entry is the last token when split on semicolon, tab or space.
        /// </summary>
        public string[] ResolvePaths(string downloadLinks)
        {
            RawSource = downloadLinks;

            if (!string.IsNullOrWhiteSpace(RawSource))
            {
                TargetDirectory = GetDirectory();
                FileName = GetFileNameFromSource();
                ResultPaths = new[] { CombineTargetPath(), GetLastSourcePart() };
            }

            return ResultPaths;
        }

        public string GetFileNameFromSource() => System.IO.Path.GetFileName(RawSource);
        public string CombineTargetPath() => System.IO.Path.Combine(TargetDirectory, FileName);

        public string GetLastSourcePart() => System.Linq.Enumerable.Last(RawSource.Split(';', '\t', ' '));

        public string DownloadText(string url)
        {
            var downloadUrl = string.Empty;

            try
            {
                var webRequest = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(url);

                using (var response = (System.Net.HttpWebResponse) webRequest.GetResponse())
                {
                    // Decodes with the charset the response names, falling back to UTF-8. An
                    // unknown charset name throws, and the method returns null.
                    var encoding = string.IsNullOrEmpty(response.CharacterSet) ? System.Text.Encoding.UTF8 : System.Text.Encoding.GetEncoding(response.CharacterSet);
                    using (var resStream = response.GetResponseStream())
                    using (var sr = new StreamReader(resStream ?? throw new InvalidOperationException(), encoding))
                    {
                        downloadUrl = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            
            return downloadUrl;
        }
    }
}
