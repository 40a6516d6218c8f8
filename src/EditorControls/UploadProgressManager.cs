using System;
using System.Collections.Generic;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// One for the application: keeps WebUpload's server event handlers by the control's id,
    /// raises them while files are received, and keeps the status of each upload by its key.
    /// Requests run in parallel, so every access takes a lock.
    /// </summary>
    public class UploadProgressManager
    {
        #region Fields

        private static readonly UploadProgressManager _instance = new UploadProgressManager();
        private readonly object _lock = new object();
        private readonly Dictionary<string, Delegate> _handlers = new Dictionary<string, Delegate>();
        private readonly Dictionary<string, UploadStatus> _statuses = new Dictionary<string, UploadStatus>();

        #endregion

        private UploadProgressManager()
        {
        }

        /// <summary>
        /// The application's manager.
        /// </summary>
        public static UploadProgressManager Instance
        {
            get { return _instance; }
        }

        #region Handlers

        public void AddStartingUploadEventHandler(string controlId, EventHandler<UploadStartingEventArgs> handler)
        {
            this.AddHandler(controlId, handler);
        }

        public void RemoveStartingUploadEventHandler(string controlId, EventHandler<UploadStartingEventArgs> handler)
        {
            this.RemoveHandler(controlId, handler);
        }

        public void AddFileUploadingEventHandler(string controlId, EventHandler<FileUploadingEventArgs> handler)
        {
            this.AddHandler(controlId, handler);
        }

        public void RemoveFileUploadingEventHandler(string controlId, EventHandler<FileUploadingEventArgs> handler)
        {
            this.RemoveHandler(controlId, handler);
        }

        public void AddFinishingUploadEventHandler(string controlId, EventHandler<UploadFinishingEventArgs> handler)
        {
            this.AddHandler(controlId, handler);
        }

        public void RemoveFinishingUploadEventHandler(string controlId, EventHandler<UploadFinishingEventArgs> handler)
        {
            this.RemoveHandler(controlId, handler);
        }

        public void AddFinishedUploadEventHandler(string controlId, EventHandler<UploadFinishedEventArgs> handler)
        {
            this.AddHandler(controlId, handler);
        }

        public void RemoveFinishedUploadEventHandler(string controlId, EventHandler<UploadFinishedEventArgs> handler)
        {
            this.RemoveHandler(controlId, handler);
        }

        /// <summary>
        /// Handlers are kept by control id and event data type.
        /// </summary>
        private static string HandlerKey(string controlId, Type argsType)
        {
            return controlId + "|" + argsType.Name;
        }

        private void AddHandler<T>(string controlId, EventHandler<T> handler) where T : EventArgs
        {
            string key = HandlerKey(controlId, typeof(T));
            lock (this._lock)
            {
                Delegate existing;
                this._handlers.TryGetValue(key, out existing);
                this._handlers[key] = Delegate.Combine(existing, handler);
            }
        }

        private void RemoveHandler<T>(string controlId, EventHandler<T> handler) where T : EventArgs
        {
            string key = HandlerKey(controlId, typeof(T));
            lock (this._lock)
            {
                Delegate existing;
                if (this._handlers.TryGetValue(key, out existing))
                {
                    Delegate rest = Delegate.Remove(existing, handler);
                    if (rest == null)
                    {
                        this._handlers.Remove(key);
                    }
                    else
                    {
                        this._handlers[key] = rest;
                    }
                }
            }
        }

        /// <summary>
        /// Raises, for the control <paramref name="controlId"/>, the event whose data is <paramref name="e"/>.
        /// </summary>
        internal void Raise<T>(string controlId, T e) where T : EventArgs
        {
            Delegate handler;
            lock (this._lock)
            {
                this._handlers.TryGetValue(HandlerKey(controlId, typeof(T)), out handler);
            }
            if (handler != null)
            {
                ((EventHandler<T>)handler)(this, e);
            }
        }

        #endregion

        #region Status

        /// <summary>
        /// The status of one upload: started, uploading, finished or cancelled.
        /// </summary>
        internal sealed class UploadStatus
        {
            public string Status;
            public long BytesUploaded;
            public long TotalSize;
        }

        internal void SetStatus(string key, string status, long bytesUploaded, long totalSize)
        {
            lock (this._lock)
            {
                this._statuses[key] = new UploadStatus { Status = status, BytesUploaded = bytesUploaded, TotalSize = totalSize };
            }
        }

        /// <summary>
        /// Returns the status of the upload <paramref name="key"/>, or null when it is not known.
        /// </summary>
        internal UploadStatus GetStatus(string key)
        {
            UploadStatus status;
            lock (this._lock)
            {
                this._statuses.TryGetValue(key, out status);
            }
            return status;
        }

        #endregion
    }
}
