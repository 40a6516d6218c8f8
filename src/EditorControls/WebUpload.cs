/*
 * Server control that configures a client-side upload widget and keeps that configuration across
 * requests. Scalar settings live in the base class property store under short string keys. The two
 * extension collections are created on first access and carried through view state in a fixed
 * three-slot list. WriteOptions builds the widget's option text from the base output, any
 * non-empty collections and a per-control identifier. That same identifier is the key under which
 * the server-side upload event handlers are registered with the shared UploadProgressManager
 * instance, so the emitted options and the registrations refer to one id.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using Infragistics.Web.UI;
using System.Drawing;
using System.Drawing.Design;

using Infragistics.Web.UI.Framework;
using System.Web.UI.Design;

#endregion // Using directives

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// The WebUpload Control provides a lightweight, standards-based solution for uploading files to your web server.
    /// </summary>
    [UltraLicenseAttribute("WebUpload")]
	[ToolboxBitmap(typeof(EditorControls.WebUpload), "WebUpload.png")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [System.ComponentModel.Designer("Infragistics.Web.UI.jQuery.Design.WebUploadDesigner," + AssemblyVersionJQuery.DesignerAssemblyName)]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    public class WebUpload : ClientControlMain
    {

        /// <summary>
        /// Null until AllowedExtensions is first read. WriteOptions, SaveViewState and
        /// TrackViewState test this field instead of the property, so building options or saving
        /// state does not create an empty collection as a side effect.
        /// </summary>
        private FileUploadExtensionCollection _allowedExtensions;
        /// <summary>
        /// Backs FileExtensionIcons with the same lazy creation as _allowedExtensions, and is
        /// checked the same way by WriteOptions, SaveViewState and TrackViewState.
        /// </summary>
        private FileUploadExtensionIconCollection _extensionIcons;


        /// <summary>
        /// Sets or gets the width of the control.
        /// </summary>
        [LocalizedCategory("LC_Layout")]
        [LocalizedDescription("LD_P_UF_Width")]
        [WidgetOption]
        [DefaultValue(typeof(Unit),"")]
        public override Unit Width
        {
            // Width is kept in this control's own property store under WIDTH_PROP. Unit.Empty
            // comes back until a value is set, which matches the DefaultValue of an empty string
            // converted to Unit.
            get { return this.GetValue(WIDTH_PROP, Unit.Empty); }
            set { this.SetValue(WIDTH_PROP, value); }
        }

        /// <summary>
        /// Sets or gets the height of the control.
        /// </summary>
        [LocalizedCategory("LC_Layout")]
        [LocalizedDescription("LD_P_UF_Height")]
        [WidgetOption]
        [DefaultValue(typeof(Unit), "")]
        public override Unit Height
        {
            // Same storage pattern as Width, under HEIGHT_PROP, with Unit.Empty as the unset
            // value.
            get { return this.GetValue(HEIGHT_PROP, Unit.Empty); }
            set { this.SetValue(HEIGHT_PROP, value); }
        }

        /// <summary>
        /// Corresponds to the client side option 'autostartupload'.
        /// </summary>
        [LocalizedDescription("LD_P_UF_AutoStartUpload")]
        [WidgetOption("autostartupload")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(false)]
        public bool AutoStartUpload
        {
            // The attribute names the client option explicitly because it differs from the
            // property name in letter case. The store key is AUTO_SUBMIT_PROP even though the
            // property is AutoStartUpload.
            get { return this.GetValue(AUTO_SUBMIT_PROP, false); }
            set { this.SetValue(AUTO_SUBMIT_PROP, value); }
        }

        /// <summary>
        /// Corresponds to the client side option 'mode'. Displays the upload user interface with single or multi column.
        /// </summary>
        [LocalizedDescription("LD_P_UF_Mode")]
        [WidgetOption]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue(FileUploadMode.Single)]
        public FileUploadMode Mode
        {
            // Returns FileUploadMode.Single until set; the fallback must stay equal to the
            // DefaultValue attribute, because designers compare against that attribute to decide
            // whether to persist the property.
            get { return this.GetValue(MODE_PROP, FileUploadMode.Single); }
            set { this.SetValue(MODE_PROP, value); }
        }


        /// <summary>
        /// Corresponds to the client side option 'maxSimultaneousFilesUploads'
        /// </summary>
        [WidgetOption]
        [DefaultValue(1)]
        [LocalizedDescription("LD_P_UF_MaxSimultaneousFilesUploads")]
        [LocalizedCategory("LC_Behavior")]
        public int MaxSimultaneousFilesUploads
        {
            // Returns 1 until set. The setter stores any integer as given, with no range check on
            // this side.
            get { return this.GetValue(MAX_SIM_UPLOADS_PROP, 1); }
            set
            {
                this.SetValue(MAX_SIM_UPLOADS_PROP, value);
            }
        }

        /// <summary>
        /// A collection of FileUploadExtensions that are used for checking the uploaded file extensions.
        /// Corresponds to the client side option 'allowedExtensions'
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_P_UF_AllowedExtensions")]
        [LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.jQuery.Design.ExtensionItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public FileUploadExtensionCollection AllowedExtensions
        {
            get
            {
                // Creates the collection on first read. If the control is already tracking view
                // state, tracking is started on the new collection at once, so items added later
                // in the page life cycle are recorded and survive a postback. Collections that
                // already exist when tracking begins are handled by TrackViewState instead.
                if ( null == this._allowedExtensions )
                {
                    this._allowedExtensions = new FileUploadExtensionCollection();
                    if ( this.IsTrackingViewState )
                    {
                        ((IStateManager)_allowedExtensions).TrackViewState();
                    }
                }

                return this._allowedExtensions;
            }

        }

        /// <summary>
        /// Sets whether to show the file extension icon. Default is true.
        /// </summary>
        [WidgetOption]
        [LocalizedDescription("LD_P_UF_ShowFileExtensionIcon")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        public bool ShowFileExtensionIcon
        {
            // Returns true until set, matching its DefaultValue attribute.
            get { return this.GetValue(SHOW_FILE_EXT_ICON_PROP, true); }
            set
            {
                this.SetValue(SHOW_FILE_EXT_ICON_PROP, value);
            }
        }


        /// <summary>
        /// Corresponds to the client side option 'filesizeMetric'.  Sets whether to display file sizes as Kb or Mb.
        /// </summary>
        [WidgetOption]
        [LocalizedDescription("LD_P_UF_FileSizeMetric")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(SizeMetric.Auto)]
        public SizeMetric FileSizeMetric
        {
            get
            {
                // Falls back to SizeMetric.Auto, the same value as the DefaultValue attribute
                // above.
                return this.GetValue(FILESIZEMETRIC_PROP, SizeMetric.Auto);
            }
            set
            {
                this.SetValue(FILESIZEMETRIC_PROP, value);
            }
        }


        [WidgetOption]
        [LocalizedDescription("LD_P_UF_UploadUrl")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue("ig_fua34sf345sdf13sdf3454erdsf2345asd3425df5235d54df345.aspx")]
        public string UploadUrl
        {
            get
            {
                // The fallback string here must stay identical to the DefaultValue attribute text.
                // If the two differ, designer serialization treats the unset value as a change and
                // writes it into the markup.
                return this.GetValue(UploadUrl_PROP, "ig_fua34sf345sdf13sdf3454erdsf2345asd3425df5235d54df345.aspx");
            }
            set
            {                
                this.SetValue(UploadUrl_PROP, value);
            }
        }


        [WidgetOption]
        [LocalizedDescription("LD_P_UF_MaxUploadedFiles")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(-1)]
        public int MaxUploadedFiles
        {
            get
            {
                // Returns -1 until set; the value is stored and passed on without validation here.
                return this.GetValue(MaxUploadedFiles_PROP, -1);
            }
            set
            {
                this.SetValue(MaxUploadedFiles_PROP, value);
            }
        }

        /// <summary>
        /// The client option name multipleFiles is given explicitly. Its store key uf17 does not
        /// follow the sequence of the other keys; keys only need to be unique.
        /// </summary>
        [WidgetOption("multipleFiles")]
        [LocalizedDescription("LD_P_UF_MultipleFiles")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(false)]
        public bool MultipleFiles
        {
            get
            {
                return this.GetValue(MultipleFiles_PROP, false);
            }
            set
            {
                this.SetValue(MultipleFiles_PROP, value);
            }
        }

        [WidgetOption]
        [LocalizedDescription("LD_P_UF_ProgressUrl")]
        [LocalizedCategory("LC_Behavior")]
        public string ProgressUrl
        {
            get
            {
                // Returns the handler path shown when nothing has been stored. Unlike its
                // neighbours, this property has no DefaultValue attribute.
                return this.GetValue(ProgressUrl_PROP, "IGUploadStatusHandler.ashx");
            }
            set
            {
                this.SetValue(ProgressUrl_PROP, value);
            }
        }


        //end major options

        /// <summary>
        /// Corresponds to the client side option 'fileExtensionIcons'
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_P_UF_FileExtensionIcons")]
        [LocalizedCategory("LC_Appearance")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.jQuery.Design.ExtensionIconsItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public FileUploadExtensionIconCollection FileExtensionIcons
        {
            get
            {
                // Lazy creation with immediate tracking, exactly as in AllowedExtensions, so icon
                // entries added after tracking starts are kept in view state.
                if ( null == this._extensionIcons )
                {
                    this._extensionIcons = new FileUploadExtensionIconCollection();
                    if ( this.IsTrackingViewState )
                    {
                       ( (IStateManager)this._extensionIcons ).TrackViewState();
                    }
                }

                return this._extensionIcons;
            }

        }


        //Default Labels

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelUploadButton")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelUploadButton
        {
            // Stored under the key in LABEL_BROWSE_BUTTON_PROP. Every label and error-message
            // property from here down follows this pattern: its own key and an empty-string
            // fallback equal to its DefaultValue.
            get { return this.GetValue(LABEL_BROWSE_BUTTON_PROP, ""); }
            set { this.SetValue(LABEL_BROWSE_BUTTON_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelAddButton")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelAddButton
        {
            get { return this.GetValue(this.LabelAddButton_PROP, ""); }
            set { this.SetValue(this.LabelAddButton_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelClearAllButton")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelClearAllButton
        {
            get { return this.GetValue(this.labelClearAllButton_PROP, ""); }
            set { this.SetValue(this.labelClearAllButton_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelSummaryTemplate")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelSummaryTemplate
        {
            get { return this.GetValue(this.labelSummaryTemplate_PROP, ""); }
            set { this.SetValue(this.labelSummaryTemplate_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelSummaryProgressBarTemplate")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelSummaryProgressBarTemplate
        {
            get { return this.GetValue(this.labelSummaryProgressBarTemplate_PROP, ""); }
            set { this.SetValue(this.labelSummaryProgressBarTemplate_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelShowDetails")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelShowDetails
        {
            get { return this.GetValue(this.labelShowDetails_PROP, ""); }
            set { this.SetValue(this.labelShowDetails_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelHideDetails")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelHideDetails
        {
            get { return this.GetValue(this.labelHideDetails_PROP, ""); }
            set { this.SetValue(this.labelHideDetails_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelSummaryProgressButtonCancel")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelSummaryProgressButtonCancel
        {
            get { return this.GetValue(this.labelSummaryProgressButtonCancel_PROP, ""); }
            set { this.SetValue(this.labelSummaryProgressButtonCancel_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelSummaryProgressButtonContinue")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelSummaryProgressButtonContinue
        {
            get { return this.GetValue(this.labelSummaryProgressButtonContinue_PROP, ""); }
            set { this.SetValue(this.labelSummaryProgressButtonContinue_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelSummaryProgressButtonDone")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelSummaryProgressButtonDone
        {
            get { return this.GetValue(this.labelSummaryProgressButtonDone_PROP, ""); }
            set { this.SetValue(this.labelSummaryProgressButtonDone_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_LabelProgressBarFileNameContinue")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string LabelProgressBarFileNameContinue
        {
            get { return this.GetValue(this.labelProgressBarFileNameContinue_PROP, ""); }
            set { this.SetValue(this.labelProgressBarFileNameContinue_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageMaxFileSizeExceeded")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageMaxFileSizeExceeded
        {
            get { return this.GetValue(this.errorMessageMaxFileSizeExceeded_PROP, ""); }
            set { this.SetValue(this.errorMessageMaxFileSizeExceeded_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageGetFileStatus")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageGetFileStatus
        {
            get { return this.GetValue(this.errorMessageGetFileStatus_PROP, ""); }
            set { this.SetValue(this.errorMessageGetFileStatus_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageCancelUpload")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageCancelUpload
        {
            get { return this.GetValue(this.errorMessageCancelUpload_PROP, ""); }
            set { this.SetValue(this.errorMessageCancelUpload_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageNoSuchFile")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageNoSuchFile
        {
            get { return this.GetValue(this.errorMessageNoSuchFile_PROP, ""); }
            set { this.SetValue(this.errorMessageNoSuchFile_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageOther")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageOther
        {
            get { return this.GetValue(this.errorMessageOther_PROP, ""); }
            set { this.SetValue(this.errorMessageOther_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageValidatingFileExtension")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageValidatingFileExtension
        {
            get { return this.GetValue(this.errorMessageValidatingFileExtension_PROP, ""); }
            set { this.SetValue(this.errorMessageValidatingFileExtension_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageAJAXRequestFileSize")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageAJAXRequestFileSize
        {
            get { return this.GetValue(this.errorMessageAJAXRequestFileSize_PROP, ""); }
            set { this.SetValue(this.errorMessageAJAXRequestFileSize_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageMaxUploadedFiles")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageMaxUploadedFiles
        {
            get { return this.GetValue(this.errorMessageMaxUploadedFiles_PROP, ""); }
            set { this.SetValue(this.errorMessageMaxUploadedFiles_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_ErrorMessageMaxSimultaneousFiles")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue("")]
        public string ErrorMessageMaxSimultaneousFiles
        {
            get { return this.GetValue(this.errorMessageMaxSimultaneousFiles_PROP, ""); }
            set { this.SetValue(this.errorMessageMaxSimultaneousFiles_PROP, value); }
        }

        [WidgetOption()]
        [LocalizedDescription("LD_P_UF_FileSizeDecimalDisplay")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(2)]
        public int FileSizeDecimalDisplay
        {
            get
            {
                // Returns 2 until set; no check is made on negative or large values.
                return this.GetValue(FILESIZEDECIMALDISPLAY_PROP, 2);
            }
            set
            {
                this.SetValue(FILESIZEDECIMALDISPLAY_PROP, value);
            }
        }

        /// <summary>
        /// Fires when the file(s) upload starts.
        /// </summary>
        [LocalizedDescription("LD_P_UF_UploadStarting")]
        [LocalizedCategory("LC_Layout")]
        public event EventHandler<UploadStartingEventArgs> UploadStarting
        {
            // Handlers are not held on this control. They are registered with the shared
            // UploadProgressManager instance under ClientControlId, so subscribing also forces
            // that id to be generated and stored if no read has done so yet.
            add
            {
                UploadProgressManager.Instance.AddStartingUploadEventHandler(this.ClientControlId, value);
            }
            remove
            {
                // Removal uses the same ClientControlId key as add; if the id has changed in
                // between, the handler is looked up under a different key.
                UploadProgressManager.Instance.RemoveStartingUploadEventHandler(this.ClientControlId, value);
            }
        }

        /// <summary>
        /// Fires when the file(s) upload is finishing.
        /// </summary>
        [LocalizedDescription("LD_P_UF_UploadFinishing")]
        [LocalizedCategory("LC_Layout")]
        public event EventHandler<UploadFinishingEventArgs> UploadFinishing
        {
            add
            {
                // Same registration scheme as UploadStarting, keyed by ClientControlId, for the
                // finishing stage.
                UploadProgressManager.Instance.AddFinishingUploadEventHandler(this.ClientControlId, value);
            }
            remove
            {
                UploadProgressManager.Instance.RemoveFinishingUploadEventHandler(this.ClientControlId, value);
            }
        }
        
        /// <summary>
        /// Fires while loading/uploading file(s)
        /// </summary>
        public event EventHandler<FileUploadingEventArgs> FileUploading
        {
            add
            {
                // Registered under ClientControlId like the other upload events. Unlike them, this
                // event carries no localized description or category attributes.
                UploadProgressManager.Instance.AddFileUploadingEventHandler(this.ClientControlId, value);
            }
            remove
            {
                UploadProgressManager.Instance.RemoveFileUploadingEventHandler(this.ClientControlId, value);
            }
        }

        /// <summary>
        /// Fires when the file(s) upload has finished.
        /// </summary>
        [LocalizedDescription("LD_P_UF_UploadFinished")]
        [LocalizedCategory("LC_Layout")]
        public event EventHandler<UploadFinishedEventArgs> UploadFinished
        {
            add
            {
                // Same registration scheme as the other three upload events, for the finished
                // stage.
                UploadProgressManager.Instance.AddFinishedUploadEventHandler(this.ClientControlId, value);
            }
            remove
            {
                UploadProgressManager.Instance.RemoveFinishedUploadEventHandler(this.ClientControlId, value);
            }
        }

        private string ClientControlId
        {
            get
            {
                // Reads the stored id; when it is null or empty, a new GUID string is generated
                // and stored so later reads return the same value for as long as the store keeps
                // it. Example: the first read stores a 36-character hyphenated GUID such as
                // 8-4-4-4-12 hex digits, and every later read returns that string unchanged.
                string clientControlId = this.GetValue(this.ClientControlId_PROP, string.Empty);
                if (string.IsNullOrEmpty(clientControlId))
                {
                    clientControlId = Guid.NewGuid().ToString();
                    this.SetValue(this.ClientControlId_PROP, clientControlId);
                }
                return clientControlId;
            }
        }


        /// <summary>
        /// Keys into the base property store, one for each property. Two properties sharing a key
        /// would read and overwrite the same value. Renaming a key means a value stored under the
        /// old key, such as one kept from an earlier request, is no longer found.
        /// </summary>
        string WIDTH_PROP = "uf0";
        string HEIGHT_PROP = "uf1";
        string AUTO_SUBMIT_PROP = "uf2";
        string MODE_PROP = "uf3";
        string MAX_SIM_UPLOADS_PROP = "uf4";
        string FILESIZEMETRIC_PROP = "ufa";
        string SHOW_FILE_EXT_ICON_PROP = "ufb";

        string UploadUrl_PROP = "ufc";
        string ProgressUrl_PROP = "ufd";

        string MaxUploadedFiles_PROP = "uf5";
        string MultipleFiles_PROP = "uf17";

        string LABEL_BROWSE_BUTTON_PROP = "uf6";
        string LabelAddButton_PROP = "ufe";
        string labelClearAllButton_PROP = "ufg";
        string labelSummaryTemplate_PROP = "ufh";
        string labelSummaryProgressBarTemplate_PROP = "ufi";
        string labelShowDetails_PROP = "ufj";
        string labelHideDetails_PROP = "ufk";
        string labelSummaryProgressButtonCancel_PROP = "ufl";
        string labelSummaryProgressButtonContinue_PROP = "ufm";
        string labelSummaryProgressButtonDone_PROP = "ufn";
        string labelProgressBarFileNameContinue_PROP = "ufo";
        string errorMessageMaxFileSizeExceeded_PROP = "ufp";
        string errorMessageGetFileStatus_PROP = "ufq";
        string errorMessageCancelUpload_PROP = "ufr";
        string errorMessageNoSuchFile_PROP = "ufs";
        string errorMessageOther_PROP = "uft";
        string errorMessageValidatingFileExtension_PROP = "ufu";
        string errorMessageAJAXRequestFileSize_PROP = "ufv";
        string errorMessageMaxUploadedFiles_PROP = "ufw";
        string errorMessageMaxSimultaneousFiles_PROP = "ufx";
        string FILESIZEDECIMALDISPLAY_PROP = "ufy";



        /// <summary>
        /// Key for the generated id that WriteOptions emits as controlId and that the four upload
        /// events use for registration.
        /// </summary>
        string ClientControlId_PROP = "uf16";


        #region client events General wrappers

        /// <summary>
        /// Returns the client events for the webUpload control.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [LocalizedDescription("LD_ClientEvents")]
        [LocalizedCategory("LC_Behavior")]
        public FileUploadClientEvents ClientEvents
        {
            // The cast relies on CreateClientEvents below producing a FileUploadClientEvents
            // object.
            get { return (FileUploadClientEvents)this.GetClientEventsObject(); }
        }


        protected override ClientControlClientEventsBase CreateClientEvents()
        {
            // Passes along whether view state tracking has already started, so an events object
            // created late in the life cycle is told the current state.
            return new FileUploadClientEvents( this, this.IsTrackingViewState );
        }

        #endregion

        #region Base class overrides

        protected internal override string WidgetName
        {
            // Name of the client widget that this control's options are written for.
            get { return "igUpload"; }
        }

        protected override string DesignTimeImgSrc
        {
            get
            {
                // Needs a Page, since the resource URL comes from its ClientScript manager. The
                // resource name itself is read from the localized string table under
                // LD_UF_DesignTimeUrl.
                return this.Page.ClientScript.GetWebResourceUrl(this.GetType(), SR.GetString("LD_UF_DesignTimeUrl"));
            }
        }

        /// <summary>
        /// Appends to the base option text, adding a comma only when the text built so far is
        /// non-empty, so no leading comma ever appears. Example: if the base returns an empty
        /// string and both collections are null or empty, the result is just
        /// controlId:'&lt;id&gt;'. If the base returns two options and AllowedExtensions has items,
        /// the result is those options, a comma, allowedExtensions:..., a comma, then
        /// controlId:'&lt;id&gt;'.
        /// </summary>
        protected override string WriteOptions()
        {
            string result = base.WriteOptions();

            // Checking the field before Count keeps the getter from creating an empty collection
            // just to count it; a collection that exists but is empty adds nothing.
            if (null != this._allowedExtensions && this.AllowedExtensions.Count > 0)
            {                
                if (result.Length > 0) { result += ","; }
                result += string.Format("allowedExtensions:{0}", ((IJQueryOption)this.AllowedExtensions).ToOption());
            }
            if (null != this._extensionIcons && this.FileExtensionIcons.Count > 0)
            {                
                if (result.Length > 0) { result += ","; }
                result += string.Format("fileExtensionIcons:{0}", ((IJQueryOption)this.FileExtensionIcons).ToOption());
            }

            // controlId is appended on every call. If nothing has read ClientControlId yet, this
            // read generates and stores the id.
            if (result.Length > 0) { result += ","; }
            // The generated id holds only hex digits and hyphens, so it sits inside the single
            // quotes as is.
            result += string.Format("controlId:'{0}'", this.ClientControlId);

            return result;
        }

        protected override object SaveViewState()
        {
            // Always returns a three-item list: base state, icon collection state, then extension
            // collection state, with null in a slot whose collection was never created.
            // LoadViewState reads the items by position, so the order here and there must change
            // together.
            return new ArrayList
            {
                base.SaveViewState(),
                this._extensionIcons == null ? null : ((IStateManager)this._extensionIcons).SaveViewState(),
                this._allowedExtensions == null ? null : ((IStateManager)this._allowedExtensions).SaveViewState()
            };
        }

        protected override void LoadViewState(object savedState)
        {
            // Expects the list built by SaveViewState: index 0 for the base, 1 for icons, 2 for
            // allowed extensions.
            ArrayList list = (ArrayList)savedState;
            base.LoadViewState(list[0]);
            // Going through the property getter creates the icon collection only when saved state
            // exists for it; a null slot leaves _extensionIcons null.
            if ( null != list[1] )
            {
                ((IStateManager)this.FileExtensionIcons).LoadViewState( list[1] );
            }
            // Same rule for AllowedExtensions in slot 2; loading through the getter also starts
            // tracking on a collection it creates if tracking is already on.
            if ( null != list[2] )
            {
                ((IStateManager)this.AllowedExtensions).LoadViewState( list[2] );
            }

        }

        protected override void TrackViewState()
        {
            // The base starts tracking first, then each collection that already exists.
            // Collections created afterwards start tracking in their own getters, so both paths
            // together cover every collection.
            base.TrackViewState();
            if (this._extensionIcons != null)
            {
                ((IStateManager)this._extensionIcons).TrackViewState();
            }
            if (this._allowedExtensions != null)
            {
                ((IStateManager)this._allowedExtensions).TrackViewState();
            }
        }


        protected override void OnInit(EventArgs e)
        {
            if (!this.DesignMode)
            {

                string sId = Page.Session.SessionID;
            }

            base.OnInit(e);
        }
        #endregion // Base class overrides
    }    
}
