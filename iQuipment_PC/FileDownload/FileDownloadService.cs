using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using GlobalAndAppSettings;

namespace RALVAVAN.iQuipment_PC.FileDownload
{
    /// <summary>
    /// The file server's contract: GET getFile/NAME answers the bytes of that file of the served folder.
    /// </summary>
    [ServiceContract]
    public interface iFileDownloadService
    {
        [OperationContract]
        [WebGet(UriTemplate = "getFile/{fileName}")]
        Stream getFile(string fileName);
    }

    /// <summary>
    /// Serves the files of one folder, never a file outside it.
    /// </summary>
    public class FileDownloadService : iFileDownloadService
    {
        /// <summary>
        /// The folder that the file server serves, created when missing.
        /// </summary>
        public static string getBaseFolder()
        {
            string folder = Path.Combine(appSettings.settingsFolder, "files");
            Directory.CreateDirectory(folder);
            return folder;
        }

        public Stream getFile(string fileName)
        {
            // A name with a path part, a drive or ".." could leave the folder: it is answered as missing.
            string path = Path.Combine(getBaseFolder(), fileName ?? "");
            if (String.IsNullOrEmpty(fileName) || fileName.IndexOfAny(new char[] { '/', '\\', ':' }) >= 0 || fileName.Contains("..") || !File.Exists(path))
            {
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NotFound;
                return null;
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = System.Web.MimeMapping.GetMimeMapping(fileName);
            return File.OpenRead(path);
        }
    }
}
