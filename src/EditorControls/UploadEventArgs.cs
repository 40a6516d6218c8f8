using System;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Data of WebUpload's UploadStarting event. A handler that sets Cancel stops the file.
    /// </summary>
    public class UploadStartingEventArgs : EventArgs
    {
        public UploadStartingEventArgs(string fileName, long totalSize)
        {
            this.FileName = fileName;
            this.TotalSize = totalSize;
        }

        /// <summary>
        /// The name under which the file is saved.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// The size of the file, in bytes.
        /// </summary>
        public long TotalSize { get; private set; }

        /// <summary>
        /// Set to true to stop the file from being saved.
        /// </summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Data of WebUpload's FileUploading event, raised after each chunk of the file is saved.
    /// </summary>
    public class FileUploadingEventArgs : EventArgs
    {
        public FileUploadingEventArgs(string fileName, long bytesUploaded, long totalSize)
        {
            this.FileName = fileName;
            this.BytesUploaded = bytesUploaded;
            this.TotalSize = totalSize;
        }

        /// <summary>
        /// The name under which the file is saved.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// The bytes saved so far.
        /// </summary>
        public long BytesUploaded { get; private set; }

        /// <summary>
        /// The size of the file, in bytes.
        /// </summary>
        public long TotalSize { get; private set; }
    }

    /// <summary>
    /// Data of WebUpload's UploadFinishing event, raised when the whole file is saved.
    /// </summary>
    public class UploadFinishingEventArgs : EventArgs
    {
        public UploadFinishingEventArgs(string fileName, long totalSize, string filePath)
        {
            this.FileName = fileName;
            this.TotalSize = totalSize;
            this.FilePath = filePath;
        }

        /// <summary>
        /// The name under which the file is saved.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// The size of the file, in bytes.
        /// </summary>
        public long TotalSize { get; private set; }

        /// <summary>
        /// The full path of the saved file.
        /// </summary>
        public string FilePath { get; private set; }
    }

    /// <summary>
    /// Data of WebUpload's UploadFinished event, raised once the file is marked finished.
    /// </summary>
    public class UploadFinishedEventArgs : UploadFinishingEventArgs
    {
        public UploadFinishedEventArgs(string fileName, long totalSize, string filePath)
            : base(fileName, totalSize, filePath)
        {
        }
    }
}
