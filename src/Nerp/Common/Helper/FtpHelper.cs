using Common.Helper.Extention;
using Common.Helper.Json;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace Common.Helper
{
    public static class FtpHelper
    {
        private static string AdjHost(this String host)
        {
            if (!host.ToLower().StartsWith("ftp://"))
                host = "ftp://" + host;

            if (!host.EndsWith("/"))
                host = host + @"/";

            return host;
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks, ignoring case, that path lies strictly
        /// below basePath. The separator appended to the base stops a sibling such as "data2" from
        /// matching "data", and makes basePath itself, like the results of "." or "..", count as
        /// outside. An empty or null basePath stands for the current directory.
        /// </summary>
        private static bool IsInsideFolder(String basePath, String path)
        {
            String baseFull = System.IO.Path.GetFullPath(String.IsNullOrEmpty(basePath) ? "." : basePath)
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
                + System.IO.Path.DirectorySeparatorChar;

            return System.IO.Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Removes one leading slash so "/a/b.txt" joins the host's trailing slash as "a/b.txt"
        /// instead of producing a double slash.
        /// </summary>
        private static string AdjFilePath(this String filePath)
        {
            if (filePath.StartsWith("/"))
                filePath = filePath.Substring(1);

            return filePath;
        }

        public static Boolean DownloadFile(String host, String user, String password, String filePath, String directoryOutput)
        {
            try
            {
                host = AdjHost(host);
                filePath = AdjFilePath(filePath);

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(
                    host + filePath
                );
                request.Method = WebRequestMethods.Ftp.DownloadFile;

                // Enter ftp server credentials
                request.Credentials = new NetworkCredential(user, password);

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(responseStream))
                {
                    // The local file keeps only the last segment of the remote path, e.g.
                    // "in/x/report.csv" is written as directoryOutput\report.csv, and File.Create
                    // overwrites any file already there.
                    using (Stream file = System.IO.File.Create(System.IO.Path.Combine(directoryOutput, System.IO.Path.GetFileName(filePath)))) responseStream.CopyTo(file);

                    Console.WriteLine("Download Complete, status " + response.StatusDescription);

                    reader.Close();
                    response.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                // Connection, login, missing remote file and local write errors all end here; the
                // caller sees only false.
                Console.WriteLine("Error [DownloadFile]: " + ex.Message);
                Logger.Error(ex);
                return false;
            }
        }

        public static void DownloadFtpDirectory(String url, NetworkCredential credentials, String localPath)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
            request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

            request.Credentials = credentials;

            // The listing is read in full first, so its response is closed before the downloads
            // and nested listings open their own requests.
            List<String> lines = new List<string>();

            using (var response = (FtpWebResponse)request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var reader = new StreamReader(stream))
            {
                while (!reader.EndOfStream)
                {
                    lines.Add(reader.ReadLine());
                }
            }

            foreach (String line in lines)
            {
                // Splitting into at most nine fields keeps a name with spaces whole: "-rw-r--r-- 1
                // u g 120 Jan 1 10:00 my file.txt" gives tokens[8] = "my file.txt".
                string[] tokens =
                       line.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);

                // Only the Unix-style lines of a file or folder have the nine fields; skip the others.
                if (tokens.Length < 9)
                    continue;

                string name = tokens[8];
                string permissions = tokens[0];

                // A link's line reads "name -> target"; the server sends the linked file under the link's name.
                if (permissions[0] == 'l')
                    name = name.Split(new[] { " -> " }, StringSplitOptions.None)[0];

                string localFilePath = System.IO.Path.Combine(localPath, name);

                if (!IsInsideFolder(localPath, localFilePath))
                    continue;

                // An existing local file is not downloaded again; File.Exists is false for
                // folders, so an existing local folder is still descended into.
                if (!System.IO.File.Exists(localFilePath))
                {
                    string fileUrl = url + "\\" + name;

                    if (permissions[0] == 'd')
                    {

                        if (!System.IO.Directory.Exists(localFilePath))
                        {
                            System.IO.Directory.CreateDirectory(localFilePath);
                        }

                        DownloadFtpDirectory(fileUrl + "/", credentials, localFilePath);
                    }
                    else
                    {
                        FtpWebRequest downloadRequest = (FtpWebRequest)WebRequest.Create(fileUrl);
                        downloadRequest.Method = WebRequestMethods.Ftp.DownloadFile;

                        downloadRequest.Credentials = credentials;

                        using (FtpWebResponse downloadResponse = (FtpWebResponse)downloadRequest.GetResponse())
                        using (var sourceStream = downloadResponse.GetResponseStream())
                        using (Stream targetStream = System.IO.File.Create(localFilePath))
                        {
                            byte[] buffer = new byte[10240];
                            int read;
                            while ((read = sourceStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                targetStream.Write(buffer, 0, read);
                            }
                        }
                    }
                }
            }
        }
    }
}
