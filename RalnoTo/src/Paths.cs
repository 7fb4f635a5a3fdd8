using System;
using System.IO;

namespace RalnoTo
{
    /// <summary>
    /// Folders of the uploader's data: connection.conf, error logs, parameter files and one
    /// folder per task list.
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// The uploader's folder under the user's local application data, created when missing.
        /// </summary>
        public static string UploadFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "calteFenUploader");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Makes a new empty folder inside UploadFolder; Uploader reads every folder there as a
        /// task list.
        /// </summary>
        public static string GetNewTempDataDir()
        {
            string folder = Path.Combine(UploadFolder, DateTime.Now.ToString("yyyyMMdd_HHmmss_") + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
