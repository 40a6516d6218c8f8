using System;
using System.Configuration;
using System.IO;
using System.Web;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Receives the files that WebUpload's client posts to its UploadUrl: a multipart/form-data
    /// POST with controlId and key in the query string. Each file is saved into the folder that
    /// the appSettings entry UploadFolder names (an app-relative path, ~/Uploads when absent),
    /// raising the control's server events on the way.
    /// </summary>
    public class FileUploadHandler : IHttpHandler
    {
        /// <summary>
        /// The appSettings entry that names the upload folder.
        /// </summary>
        public const string UploadFolderSetting = "UploadFolder";

        private const int ChunkSize = 64 * 1024;

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string controlId = context.Request.QueryString["controlId"];
            string key = context.Request.QueryString["key"] ?? string.Empty;
            context.Response.ContentType = "application/json";
            if (string.IsNullOrEmpty(controlId) || context.Request.Files.Count == 0)
            {
                context.Response.StatusCode = 400;
                context.Response.Write("{\"error\":\"a file and controlId are required\"}");
                return;
            }

            string folder = context.Server.MapPath(ConfigurationManager.AppSettings[UploadFolderSetting] ?? "~/Uploads");
            Directory.CreateDirectory(folder);
            int saved = 0;
            int cancelled = 0;
            for (int i = 0; i < context.Request.Files.Count; i++)
            {
                HttpPostedFile file = context.Request.Files[i];
                if (SaveFile(controlId, key, folder, file.FileName, file.ContentLength, file.InputStream))
                {
                    saved++;
                }
                else
                {
                    cancelled++;
                }
            }
            context.Response.Write("{\"saved\":" + saved + ",\"cancelled\":" + cancelled + "}");
        }

        /// <summary>
        /// Saves one file under its own name in <paramref name="folder"/>, raising UploadStarting,
        /// FileUploading after each chunk, UploadFinishing and UploadFinished for the control
        /// <paramref name="controlId"/>, and keeping the status of the upload <paramref name="key"/>.
        /// Returns false when a handler cancelled the file.
        /// </summary>
        internal static bool SaveFile(string controlId, string key, string folder, string postedName, long totalSize, Stream input)
        {
            UploadProgressManager manager = UploadProgressManager.Instance;
            string fileName = Path.GetFileName(postedName);
            manager.SetStatus(key, "started", 0, totalSize);
            UploadStartingEventArgs starting = new UploadStartingEventArgs(fileName, totalSize);
            manager.Raise(controlId, starting);
            if (starting.Cancel)
            {
                manager.SetStatus(key, "cancelled", 0, totalSize);
                return false;
            }

            string path = Path.Combine(folder, fileName);
            long uploaded = 0;
            using (FileStream output = File.Create(path))
            {
                byte[] buffer = new byte[ChunkSize];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    uploaded += read;
                    manager.SetStatus(key, "uploading", uploaded, totalSize);
                    manager.Raise(controlId, new FileUploadingEventArgs(fileName, uploaded, totalSize));
                }
            }
            manager.Raise(controlId, new UploadFinishingEventArgs(fileName, totalSize, path));
            manager.SetStatus(key, "finished", uploaded, totalSize);
            manager.Raise(controlId, new UploadFinishedEventArgs(fileName, totalSize, path));
            return true;
        }
    }

    /// <summary>
    /// Answers WebUpload's ProgressUrl: GET ?key=K gives the status of that upload as JSON, e.g.
    /// {"status":"uploading","bytesUploaded":65536,"totalSize":100000}, or {"status":"unknown"}.
    /// </summary>
    public class UploadStatusHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            UploadProgressManager.UploadStatus status = UploadProgressManager.Instance.GetStatus(context.Request.QueryString["key"] ?? string.Empty);
            context.Response.ContentType = "application/json";
            if (status == null)
            {
                context.Response.Write("{\"status\":\"unknown\"}");
                return;
            }
            context.Response.Write("{\"status\":\"" + status.Status + "\",\"bytesUploaded\":" + status.BytesUploaded + ",\"totalSize\":" + status.TotalSize + "}");
        }
    }
}
