using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Collections.Generic;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    #region FileUploadClientEvents

    /// <summary>
    /// Contains the client-side events available for the <see cref="WebUpload"/>.
    /// </summary>
    /// <remarks>
    /// This class defines the client-side events that are exposed for the <see cref="WebUpload"/> control.
    /// </remarks>
    public class FileUploadClientEvents : ClientControlClientEventsBase
    {
        #region Constants

        /// <summary>
        /// These indexes select the stored event handler and must line up with the order of the
        /// names in _namesLocal, which is registered in the constructor.
        /// </summary>
        private const int FileSelectingID = 0;
        private const int FileSelectedID = 1;
        private const int FileUploadingID = 2;
        private const int FileUploadedID = 3;
        private const int FileUploadAbortedID = 4;
        private const int CancelAllClickedID = 5;      
        private const int OnErrorID = 6;      
        
        /// <summary>
        /// Upper bound on the number of local event properties; it is one more than the seven
        /// events defined here.
        /// </summary>
        private const int NumberOfPropertiesLocal = 8;
        #endregion // Constants

        #region Member Variables

        private WebUpload _fileUpload;
        #endregion // Member Variables

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FileUploadClientEvents"/> class.
        /// </summary>
        /// <param name="owner">The Web Upload instance to which the <see cref="FileUploadClientEvents"/> instance applies.</param>
        /// <param name="trackViewState">true to track view state changes on this instance. This standard ASP.NET view state management feature enables the control to retain its state between requests.</param>
        public FileUploadClientEvents(WebUpload owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Registers the event names so each index above maps to its client event name.
            AddNames(_namesLocal);
            _fileUpload = owner;
        }
        #endregion // Constructor

        #region Public Properties


        #region FileSelecting
        /// <summary>
        /// Event that occurs before user files are selected.
        /// </summary>
        [LocalizedDescription("LD_E_UF_FileSelecting")]
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string FileSelecting
        {
            get
            {
                // Returns the client-side handler text stored for this event; an unset event reads
                // as an empty string.
                return GetProperty(FileSelectingID);
            }
            set
            {
                SetProperty(FileSelectingID, value);
            }
        }
        #endregion

        #region FileSelected
        /// <summary>
        /// Event that occurs after user files are selected.
        /// </summary>
        [LocalizedDescription("LD_E_UF_FileSelected")]
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string FileSelected
        {
            get
            {
                return GetProperty(FileSelectedID);
            }
            set
            {
                SetProperty(FileSelectedID, value);
            }
        }
        #endregion

        #region FileUploading
        /// <summary>
        /// This event occurs before a file begins to be uploaded. 
        /// </summary>
        [LocalizedDescription("LD_E_UF_FileUploading")]
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string FileUploading
        {
            get
            {
                return GetProperty(FileUploadingID);
            }
            set
            {
                SetProperty(FileUploadingID, value);
            }
        }
        #endregion

        #region FileUploaded
        /// <summary>
        /// This event occurs when the upload process has finished with no errors.
        /// </summary>
        [LocalizedDescription("LD_E_UF_FileUploaded")]
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string FileUploaded
        {
            get
            {
                return GetProperty(FileUploadedID);
            }
            set
            {
                SetProperty(FileUploadedID, value);
            }
        }
        #endregion

        #region FileUploadAborted
        /// <summary>
        /// This event occurs after a file is aborted.
        /// </summary>
        [LocalizedDescription("LD_E_UF_FileUploadAborted")]
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string FileUploadAborted
        {
            get
            {
                return GetProperty(FileUploadAbortedID);
            }
            set
            {
                SetProperty(FileUploadAbortedID, value);
            }
        }
        #endregion

        #region CancelAllClicked
        /// <summary>
        /// This event occurs when the abort button of the widget is clicked.
        /// </summary>
        [LocalizedDescription("LD_E_UF_CancelAllClicked")]
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string CancelAllClicked
        {
            get
            {
                return GetProperty(CancelAllClickedID);
            }
            set
            {
                SetProperty(CancelAllClickedID, value);
            }
        }
        #endregion
      
        #region OnError
        /// <summary>
        /// This event occurs when the server runs into an exception and was not able to finalize the operation.
        /// </summary>
        [LocalizedDescription("LD_E_UF_OnError")]
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string OnError
        {
            get
            {
                return GetProperty(OnErrorID);
            }
            set
            {
                SetProperty(OnErrorID, value);
            }
        }
        #endregion
        #endregion //Public Properties

        #region Private Properties

        /// <summary>
        /// The position of each name here is its event index, so a new event must be added at the
        /// matching index and in the same order.
        /// </summary>
        private static string[] _namesLocal = new string[]
            { 
                "FileSelecting",
                "FileSelected",
                "FileUploading",
                "FileUploaded",
                "FileUploadAborted",
                "CancelAllClicked",
                "OnError"
            };

        #endregion //Private Properties
    }
        #endregion
        
        #region FileUploadExtension

        /// <summary>
        /// Represents an UploadExtension for the Web File Upload display.
        /// </summary>
        public class FileUploadExtension : ClientObjectBase
        {
            #region Constants

            #endregion //Constants

            #region Private/Internal Members


            #endregion //Private/Internal Members

            #region Public Properties

            #region Extension


            /// <summary>
            /// Gets/sets the file extension.
            /// </summary>
            [DefaultValue("")]
            [LocalizedDescription("LD_P_UF_E_Extension")]
            [NotifyParentProperty(true)]
            [Editor("Infragistics.Web.UI.jQuery.Design.ExtensionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
            public string Extension
            {
                get
                {
                    // An unset extension reads as an empty string.
                    return GetValue(EXTENSION_PROP, "");
                }
                set
                {
                    SetValue(EXTENSION_PROP, value);
                }
            }
            #endregion  //Extension

            #endregion  //Public Properties

            #region Methods

            #region Internal Methods

            #endregion //Internal Methods

            #region Protected Methods


            /// <summary>
            /// Intended for internal use only. Provides a string array of key value pairs that are comma separated.
            /// </summary>
            /// <returns>A string array of key value pairs.</returns>
            protected override string ToOption()
            {
                // The extension is written as a single-quoted script literal without escaping, so
                // a quote inside the value would end the literal early.
                return "'" + Extension + "'";
            }


            #endregion //Protected Methods

            #region Private methods

            #endregion //Private methods

            #endregion //Methods

            #region Implementation of IStateManager

            #endregion  //Implementation of IStateManager

            #region Private Properities

            #region Constants
            private string EXTENSION_PROP = "ue0";

            #endregion

            #region Internal Properties


            #endregion

            #region Private Properties


            #endregion

            #endregion //Private Properities
        }
        #endregion //FileUploadExtension    

        #region  FileUploadExtensionCollection
        /// <summary>
        /// Represents a collection of FileUploadExtension items.
        /// </summary>
        public class FileUploadExtensionCollection : ClientObjectCollection
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="FileUploadExtensionCollection"/> class.
            /// </summary>
            public FileUploadExtensionCollection()
                : base() { }

            /// <summary>
            /// Initializes a new instance of the <see cref="FileUploadExtensionCollection"/> class.
            /// </summary>
            public FileUploadExtensionCollection(WebUpload owner)
                : base(owner) { }

            /// <summary>
            /// Appends the specified <see cref="FileUploadExtension"/> object.
            /// </summary>
            /// <param name="item"><see cref="FileUploadExtension"/> object to be appended.</param>
            public void Add(FileUploadExtension item)
            {
                base.Add(item);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the first occurrence
            /// within the entire <see cref="FileUploadExtensionCollection"/>.
            /// </summary>
            /// <param name="item"><see cref="FileUploadExtension"/> object to locate.</param>
            /// <returns>he zero-based index of the first occurrence of the <see cref="FileUploadExtension"/> object
            /// within the entire <see cref="FileUploadExtension"/>, if found; otherwise, -1.</returns>
            public int IndexOf(FileUploadExtension item)
            {
                return base.IndexOf(item);
            }

            /// <summary>
            /// Inserts an element into the <see cref="FileUploadExtensionCollection"/> at the specified index.
            /// </summary>
            /// <param name="index">The zero-based index at which the <see cref="FileUploadExtension"/> should be inserted.</param>
            /// <param name="item">The <see cref="FileUploadExtension"/> to insert.</param>
            public void Insert(int index, FileUploadExtension item)
            {
                base.Insert(index, item);
            }

            /// <summary>
            /// Determines whether a <see cref="FileUploadExtension"/> is in the <see cref="FileUploadExtensionCollection"/>.
            /// </summary>
            /// <param name="item">The <see cref="FileUploadExtension"/> to locate in the <see cref="FileUploadExtensionCollection"/>.</param>
            /// <returns>true if <see cref="FileUploadExtension"/> is found in the <see cref="FileUploadExtensionCollection"/>; otherwise, false.</returns>
            public bool Contains(FileUploadExtension item)
            {
                return base.Contains(item);
            }

            /// <summary>
            /// Removes the first occurrence of the specified object from the <see cref="FileUploadExtensionCollection"/>.
            /// </summary>
            /// <param name="item">The <see cref="FileUploadExtension"/> to remove from the <see cref="FileUploadExtensionCollection"/>.</param>
            public void Remove(FileUploadExtension item)
            {
                base.Remove(item);
            }

            /// <summary>
            /// Sets or gets a <see cref="FileUploadExtension"/> at a particular index.
            /// </summary>
            /// <value><see cref="FileUploadExtension"/> that defines the item properties.</value>
            public FileUploadExtension this[int index]
            {
                get
                {
                    // Casts the stored item, so anything other than a FileUploadExtension in the
                    // list fails here.
                    return (FileUploadExtension)List[index];
                }
                set
                {
                    // Replacing an item removes it and inserts the new one at the same place, so
                    // the count is unchanged and the index must already exist.
                    RemoveAt(index);
                    Insert(index, value);
                }
            }
        }
        #endregion
#region FileUploadExtensionIcon

        /// <summary>
        /// Represents an ExtensionIcon for the Web File Upload display.
        /// </summary>
        public class FileUploadExtensionIcon : ClientObjectBase
        {
            #region Constants

            #endregion //Constants

            #region Private/Internal Members

            #region Member Variables
            private FileUploadExtensionCollection _extensions;

            #endregion //Member Variables

            #endregion //Private/Internal Members

            #region Public Properties

            #region Extensions

            /// <summary>
            /// Gets the collection of extensions for the icons.
            /// </summary>
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
            [PersistenceMode(PersistenceMode.InnerProperty)]
            [Editor("Infragistics.Web.UI.jQuery.Design.ExtensionItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
            [LocalizedCategory("LC_Behavior")]
            [LocalizedDescription("LD_P_UF_EI_Extensions")]
            public FileUploadExtensionCollection Extensions
            {
                get
                {
                    if (_extensions == null)
                    {
                        _extensions = new FileUploadExtensionCollection();
                        // A collection created after this object starts tracking must track from
                        // the start, or its changes would be missed when state is saved.
                        if (((IStateManager)this).IsTrackingViewState)
                            ((IStateManager)_extensions).TrackViewState();
                    }

                    return _extensions;
                }
            }

            #endregion  //Extensions

            #region CSS


            /// <summary>
            /// Gets/sets the CSS class of the icon for the extensions.
            /// </summary>
            [DefaultValue("")]
            [LocalizedDescription("LD_P_UF_EI_CSS")]
            [NotifyParentProperty(true)]
            [LocalizedCategory("LC_Appearance")]
            public string CSS
            {
                get
                {
                    return GetValue(CSS_PROP, "");
                }
                set
                {
                    SetValue(CSS_PROP, value);
                }
            }
            #endregion  //CSS

            #region Default


            /// <summary>
            /// Gets/sets the Default value of the ExtensionIcon.
            /// </summary>
            [DefaultValue(false)]
            [LocalizedDescription("LD_P_UF_EI_Default")]
            [NotifyParentProperty(true)]
            public bool Default
            {
                get
                {
                    return GetValue(DEFAULT_PROP, false);
                }
                set
                {
                    SetValue(DEFAULT_PROP, value);
                }
            }
            #endregion  //Default

            #endregion  //Public Properties

            #region Methods

            #region Internal Methods

            #endregion //Internal Methods

            #region Protected Methods

            /// <summary>
            /// Intended for internal use only. Provides a string array of key value pairs that are comma separated.
            /// </summary>
            /// <returns>A string array of key value pairs.</returns>
            protected override string ToOption()
            {
                string s = "{";

                // An icon without extensions is emitted with ext:'default'; otherwise ext holds
                // the list from the collection, for example {ext:['pdf'],css:'x'} assuming the
                // collection renders as an array.
                if (Extensions.Count == 0)
                    s += "ext:'default',";
                else
                    s += string.Format("ext:{0},", ((IJQueryOption)Extensions).ToOption());
                // The CSS class is quoted without escaping, like the extension value.
                s += "css:'" + CSS + "'";
                // def is written only when true, so the client sees it as missing rather than
                // false otherwise.
                if (Default)
                    s += ",def:true";
                s += "}";
                return s;
            }

            /// <summary>
            /// Called just after the state of the object is loaded from view state.
            /// This method is used only when implementing the IStateManager interface. 
            /// </summary>
            /// <param name="savedState"></param>
            protected override void LoadViewState(object savedState)
            {
                // Index 0 holds the base state and index 1 the extensions state, matching the
                // order written by SaveViewState.
                ArrayList state = savedState as ArrayList;

                base.LoadViewState(state[0]);

                // The extensions collection is only created here when it had saved state.
                if (state[1] != null)
                {
                    ((IStateManager)Extensions).LoadViewState(state[1]);
                }
            }

            protected override object SaveViewState()
            {
                // Null is stored for extensions that were never created, so loading does not
                // create an empty collection.
                return new ArrayList()
                {
                    base.SaveViewState(),
                    _extensions!=null?((IStateManager)_extensions).SaveViewState() : null
                };
            }

            protected override void TrackViewState()
            {
                base.TrackViewState();

                if (_extensions != null)
                    ((IStateManager)_extensions).TrackViewState();
            }

            internal override void SetDirty()
            {
                base.SetDirty();

                if (_extensions != null)
                    _extensions.SetDirty();
            }
            #endregion //Protected Methods

            #region Private methods

            #endregion //Private methods

            #endregion //Methods

            #region Private Properties

            #region Constants

            /// <summary>
            /// Keys under which the CSS and Default values are stored in state; renaming them loses
            /// any values already persisted.
            /// </summary>
            private string CSS_PROP = "ei0";           
            private string DEFAULT_PROP = "ei1";
            #endregion

            #endregion //Private Properities
        }
        #endregion //FileUploadExtensionIcon

        #region  FileUploadExtensionIconCollection

        /// <summary>
        /// Represents a collection of FileUploadExtensionIcon items.
        /// </summary>
        public class FileUploadExtensionIconCollection : ClientObjectCollection
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="FileUploadExtensionIconCollection"/> class.
            /// </summary>
            public FileUploadExtensionIconCollection()
                : base() { }

            /// <summary>
            /// Initializes a new instance of the <see cref="FileUploadExtensionIconCollection"/> class.
            /// </summary>
            public FileUploadExtensionIconCollection(WebUpload owner)
                : base(owner) { }

            /// <summary>
            /// Appends the specified <see cref="FileUploadExtensionIcon"/> object.
            /// </summary>
            /// <param name="item"><see cref="FileUploadExtensionIcon"/> object to be appended.</param>
            public void Add(FileUploadExtensionIcon item)
            {
                base.Add(item);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the first occurrence
            /// within the entire <see cref="FileUploadExtensionIconCollection"/>.
            /// </summary>
            /// <param name="item"><see cref="FileUploadExtensionIcon"/> object to locate.</param>
            /// <returns>he zero-based index of the first occurrence of the <see cref="FileUploadExtensionIcon"/> object
            /// within the entire <see cref="FileUploadExtensionIcon"/>, if found; otherwise, -1.</returns>
            public int IndexOf(FileUploadExtensionIcon item)
            {
                return base.IndexOf(item);
            }

            /// <summary>
            /// Inserts an element into the <see cref="FileUploadExtensionIconCollection"/> at the specified index.
            /// </summary>
            /// <param name="index">The zero-based index at which the <see cref="FileUploadExtensionIcon"/> should be inserted.</param>
            /// <param name="item">The <see cref="FileUploadExtensionIcon"/> to insert.</param>
            public void Insert(int index, FileUploadExtensionIcon item)
            {
                base.Insert(index, item);
            }

            /// <summary>
            /// Determines whether a <see cref="FileUploadExtensionIcon"/> is in the <see cref="FileUploadExtensionIconCollection"/>.
            /// </summary>
            /// <param name="item">The <see cref="FileUploadExtensionIcon"/> to locate in the <see cref="FileUploadExtensionIconCollection"/>.</param>
            /// <returns>true if <see cref="FileUploadExtensionIcon"/> is found in the <see cref="FileUploadExtensionIconCollection"/>; otherwise, false.</returns>
            public bool Contains(FileUploadExtensionIcon item)
            {
                return base.Contains(item);
            }

            /// <summary>
            /// Removes the first occurrence of the specified object from the <see cref="FileUploadExtensionIconCollection"/>.
            /// </summary>
            /// <param name="item">The <see cref="FileUploadExtensionIcon"/> to remove from the <see cref="FileUploadExtensionIconCollection"/>.</param>
            public void Remove(FileUploadExtensionIcon item)
            {
                base.Remove(item);
            }

            /// <summary>
            /// Sets or gets a <see cref="FileUploadExtensionIcon"/> at a particular index.
            /// </summary>
            /// <value><see cref="FileUploadExtensionIcon"/> that defines the item properties.</value>
            public FileUploadExtensionIcon this[int index]
            {
                get
                {
                    return (FileUploadExtensionIcon)List[index];
                }
                set
                {
                    // The setter removes and then inserts at the same index, so the index must
                    // already be valid.
                    RemoveAt(index);
                    Insert(index, value);
                }
            }
        }
        #endregion  //FileUploadExtensionIconCollection
}
