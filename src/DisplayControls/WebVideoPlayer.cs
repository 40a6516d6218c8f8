/*
 * An ASP.NET server control that configures a client-side igVideoPlayer widget from server
 * properties and inner collections. Scalar settings go through the inherited GetValue/SetValue
 * store under the short keys below. The sources, bookmarks, banners, commercials and related
 * videos are created lazily and written separately. WriteOptions joins the base options with each
 * non-empty collection's ToOption output into one comma-separated option string. SaveViewState,
 * LoadViewState and TrackViewState carry the five child objects alongside the base state in a
 * fixed six-slot order, so the three methods must change together.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI.HtmlControls;
using System.Drawing;
using Infragistics.Web.UI.Framework;
using System.Design;


namespace Infragistics.Web.UI.DisplayControls
{
    #region  VideoPlayer

    #region VideoPlayer JQueryControlBase

    /// <summary>
    /// An ASP.NET server control that provides capability for displaying a video player in the browser with numerous features and customizations.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(UltraLicenseProvider))]
    [ToolboxBitmap(typeof(WebVideoPlayer), "WebVideoPlayer.png")]
    [Designer("Infragistics.Web.UI.jQuery.Design.WebVideoPlayerDesigner," + AssemblyVersionJQuery.DesignerAssemblyName)]
    [UltraLicense("WebVideoPlayer")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class WebVideoPlayer : ClientControlMain
    {
        #region Constants

        /// <summary>
        /// Keys under which each property is read and written through GetValue/SetValue. Every
        /// property needs its own key, since two properties sharing one would read and overwrite
        /// the same entry. Renaming a key also detaches the property from values already stored
        /// under the old key.
        /// </summary>
        private string WIDTH_PROP = "vp0";
        private string HEIGHT_PROP = "vp1";
        private string POSTERURL_PROP = "vp2";
        private string PRELOAD_PROP = "vp3";
        private string AUTOPLAY_PROP = "vp4";
        private string AUTOHIDE_PROP = "vp5";
        private string VOLUME_AUTO_HIDE_DELAY_PROP = "vp6";
        private string LOOP_PROP = "vp7";
        private string FULLSCREEN_PROP = "vp9";
        private string PROGRESS_LABEL_FORMAT_PROP = "vp10";
        private string BROWSERCONTROLS_PROP = "vpa";
        private string MUTED_PROP = "vpb";
        private string VOLUME_PROP = "vpc";
        private string SHOWSEEKTIME_PROP = "vpd";
        private string TITLE_PROP = "vpe";

        /// <summary>
        /// Declared const so the DefaultValue attribute on ProgressLabelFormat can use it.
        /// WriteOptions also compares against it and omits the option when the label still equals
        /// this text.
        /// </summary>
        private const string PROGRESS_LABEL_DEFAULT = "${currentTime} / ${duration}";

        #endregion

        #region Private Members

        /// <summary>
        /// Each backing field stays null until its property getter first runs. WriteOptions,
        /// SaveViewState and TrackViewState test these fields rather than the properties so they do
        /// not create empty objects.
        /// </summary>
        private VideoPlayerSourceCollection _sources;
        private VideoPlayerBookmarkCollection _bookmarks;
        private VideoPlayerBannerCollection _banners;
        private VideoPlayerCommercials _commercials;
        private VideoPlayerRelatedVideoCollection _relatedVideos;

        #endregion //Private Members

        #region Public Properties

        #region Layout

        /// <summary>
        /// Sets the height of the video player
        /// </summary>
        [LocalizedCategory("LC_Layout")]
        [LocalizedDescription("LD_P_VP_VB_Height")]
        [WidgetOption]
        [DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
        public override System.Web.UI.WebControls.Unit Height
        {
            // Reads and writes go through the keyed store rather than the inherited property, and
            // an unset height comes back as Unit.Empty, which matches the empty DefaultValue
            // attribute.
            get { return GetValue(HEIGHT_PROP, System.Web.UI.WebControls.Unit.Empty); }
            set { SetValue(HEIGHT_PROP, value); }
        }

        /// <summary>
        /// Sets the width of the video player
        /// </summary>
        [LocalizedCategory("LC_Layout")]
        [LocalizedDescription("LD_P_VP_VB_Width")]
        [WidgetOption]
        [DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
        public override System.Web.UI.WebControls.Unit Width
        {
            get { return GetValue(WIDTH_PROP, System.Web.UI.WebControls.Unit.Empty); }
            set { SetValue(WIDTH_PROP, value); }
        }

        #endregion

        #region Appearance

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_P_VP_PosterUrl")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.jQuery.Design.LinkUrlEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
        [WidgetOption]
        public string PosterUrl
        {
            get { return GetValue(POSTERURL_PROP, ""); }
            set { SetValue(POSTERURL_PROP, value); }
        }

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_P_VP_BrowserControls")]
        [DefaultValue(false)]
        [WidgetOption()]
        public bool BrowserControls
        {
            get { return GetValue(BROWSERCONTROLS_PROP, false); }
            set { SetValue(BROWSERCONTROLS_PROP, value); }
        }


        #endregion

        #region Options

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_Preload")]
        [DefaultValue(false)]
        [WidgetOption()]
        public bool Preload
        {
            get { return GetValue(PRELOAD_PROP, false); }
            set { SetValue(PRELOAD_PROP, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_AutoPlay")]
        [DefaultValue(false)]
        [WidgetOption("autoplay")]
        public bool AutoPlay
        {
            get { return GetValue(AUTOPLAY_PROP, false); }
            set { SetValue(AUTOPLAY_PROP, value); }
        }

        /// <summary>
        /// The DefaultValue attribute and the getter fallback both say true here (as they do for
        /// ShowSeekTime). They must stay equal, or the designer will persist or drop the value
        /// inconsistently with what the getter reports.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_AutoHide")]
        [DefaultValue(true)]
        [WidgetOption("autohide")]
        public bool AutoHide
        {
            get { return GetValue(AUTOHIDE_PROP, true); }
            set { SetValue(AUTOHIDE_PROP, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_Loop")]
        [DefaultValue(false)]
        [WidgetOption()]
        public bool Loop
        {
            get { return GetValue(LOOP_PROP, false); }
            set { SetValue(LOOP_PROP, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_FullScreen")]
        [DefaultValue(false)]
        [WidgetOption("fullscreen")]
        public bool FullScreen
        {
            get { return GetValue(FULLSCREEN_PROP, false); }
            set { SetValue(FULLSCREEN_PROP, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_Muted")]
        [DefaultValue(false)]
        [WidgetOption()]
        public bool Muted
        {
            get { return GetValue(MUTED_PROP, false); }
            set { SetValue(MUTED_PROP, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_Volume")]
        [DefaultValue(0.5d)]
        [WidgetOption()]
        public double Volume
        {
            // An unset volume reads as 0.5, matching the DefaultValue attribute above.
            get { return GetValue(VOLUME_PROP, 0.5d); }
            set
            {
                // Clamps the value into 0..1 before storing it: 1.7 is stored as 1, -0.2 as 0, and
                // 0.3 unchanged. NaN fails both comparisons and is stored as given.
                double v = value;
                if (v < 0d) v = 0d;
                if (v > 1d) v = 1d;
                SetValue(VOLUME_PROP, v);
            }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_ShowSeekTime")]
        [DefaultValue(true)]
        [WidgetOption()]
        public bool ShowSeekTime
        {
            get { return GetValue(SHOWSEEKTIME_PROP, true); }
            set { SetValue(SHOWSEEKTIME_PROP, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_Title")]
        [DefaultValue("")]
        [WidgetOption()]
        public string Title
        {
            get { return GetValue(TITLE_PROP, ""); }
            set { SetValue(TITLE_PROP, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_VolumeAutohideDelay")]
        [DefaultValue(1000)]
        [WidgetOption()]
        public int VolumeAutohideDelay
        {
            // An unset delay reads as 1000, matching the DefaultValue attribute.
            get { return GetValue(VOLUME_AUTO_HIDE_DELAY_PROP, 1000); }
            set { SetValue(VOLUME_AUTO_HIDE_DELAY_PROP, value); }
        }

        #endregion //Options

        #region Data

        /// <summary>
        /// The specific source where the video is located
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("LD_P_VP_Sources")]
        [Editor("Infragistics.Web.UI.jQuery.Design.VideoSourcesItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
        public VideoPlayerSourceCollection Sources
        {
            get
            {
                // The collection is built on first access. Merely reading Sources, as WriteOptions
                // and LoadViewState do, therefore creates an empty collection.
                if (_sources == null)
                {
                    _sources = new VideoPlayerSourceCollection();
                    // If the control is already tracking view state, the new collection must start
                    // tracking at once, or edits made to it during this request would not be
                    // recorded. Collections created earlier are started later by the
                    // TrackViewState override.
                    if (IsTrackingViewState)
                        ((IStateManager)_sources).TrackViewState();
                }

                return _sources;
            }
        }

        [LocalizedDescription("LD_P_VP_PL_ProgressLabelFromat")]
        [DefaultValue(PROGRESS_LABEL_DEFAULT)]
        [NotifyParentProperty(true)]
        public string ProgressLabelFormat
        {
            // The getter falls back to PROGRESS_LABEL_DEFAULT, so a never-set label and an
            // explicitly set default look the same to WriteOptions and neither is emitted.
            get { return GetValue(PROGRESS_LABEL_FORMAT_PROP, PROGRESS_LABEL_DEFAULT); }
            set { SetValue(PROGRESS_LABEL_FORMAT_PROP, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Editor("Infragistics.Web.UI.jQuery.Design.BookmarkItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_P_VP_Bookmarks")]
        public VideoPlayerBookmarkCollection Bookmarks
        {
            get
            {
                if (_bookmarks == null)
                {
                    _bookmarks = new VideoPlayerBookmarkCollection();
                    if (IsTrackingViewState)
                        ((IStateManager)_bookmarks).TrackViewState();
                }

                return _bookmarks;
            }
        }

        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Editor("Infragistics.Web.UI.jQuery.Design.BannerItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_P_VP_Banner")]
        public VideoPlayerBannerCollection Banners
        {
            get
            {
                if (_banners == null)
                {
                    _banners = new VideoPlayerBannerCollection();
                    if (IsTrackingViewState)
                        ((IStateManager)_banners).TrackViewState();
                }

                return _banners;
            }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_Commercials")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public VideoPlayerCommercials Commercials
        {
            get
            {
                if (_commercials == null)
                {
                    _commercials = new VideoPlayerCommercials();
                    // Unlike the other lazily created children, the commercials object gets a
                    // reference back to this control.
                    _commercials.Control = this;
                    if (IsTrackingViewState)
                        ((IStateManager)_commercials).TrackViewState();
                }

                return _commercials;
            }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_RelatedVideos")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Editor("Infragistics.Web.UI.jQuery.Design.RelatedVideoItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
        public VideoPlayerRelatedVideoCollection RelatedVideos
        {
            get
            {
                if (_relatedVideos == null)
                {
                    _relatedVideos = new VideoPlayerRelatedVideoCollection();
                    if (IsTrackingViewState)
                        ((IStateManager)_relatedVideos).TrackViewState();
                }

                return _relatedVideos;
            }
        }
        #endregion //Data

        #region Client Events

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_ClientEvents")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public VideoPlayerClientEvents ClientEvents
        {
            get
            {
                // The events object comes from the inherited GetClientEventsObject, which must
                // yield the instance built by CreateClientEvents below, or this cast fails.
                return (VideoPlayerClientEvents)GetClientEventsObject();
            }
        }

        protected override ClientControlClientEventsBase CreateClientEvents()
        {
            // Hands the current tracking state to the new events object so it records changes
            // consistently with the control.
            return new VideoPlayerClientEvents(this, IsTrackingViewState);
        }
        #endregion

        #endregion

        #region Overrides
        protected internal override string WidgetName
        {
            get
            {
                // Widget name the control reports for the client side; it must match the name of
                // the client widget being configured.
                return "igVideoPlayer";
            }

        }

        protected override string DesignTimeImgSrc
        {
            get
            {
                // Resolves an embedded resource URL through Page.ClientScript, so it needs the
                // control to be on a Page. The resource name itself comes from the localized
                // string table.
                return Page.ClientScript.GetWebResourceUrl(this.GetType(), SR.GetString("LD_VP_DesignTimeUrl"));
            }
        }

        protected override string WriteOptions()
        {
            // Starts from the inherited options and appends each extra option only when it has
            // content. Every append adds a comma first only if something is already in the string,
            // so the result never has a leading or doubled comma.
            string s = base.WriteOptions();

            //sources
            if(Sources.Count > 0)
            {
                if (s.Length > 0)
                    s += ",";
                // Sources is tested through the property, not the field, so this call creates the
                // collection if it did not exist yet.
                s += "sources:" + ((IJQueryOption)Sources).ToOption();
            }

            //progress text
            if (!string.IsNullOrEmpty(ProgressLabelFormat) && ProgressLabelFormat != PROGRESS_LABEL_DEFAULT)
            {
                // Reached only for a non-empty label that differs from the default; the default is
                // left for the client side.
                if (s.Length > 0)
                    s += ",";
                // Backslashes are doubled before quotes are escaped, so the inserted backslashes
                // are not escaped again. For example, the label It's\x becomes 'It\'s\\x' inside
                // the single-quoted option.
                s += "progressLabelFormat:'" + ProgressLabelFormat.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            }

            //bookmarks
            if (_bookmarks != null && Bookmarks.Count > 0)
            {
                // The field is tested first so a control that never touched Bookmarks writes
                // nothing and allocates nothing; banners and related videos below follow the same
                // pattern.
                if (s.Length > 0)
                    s += ",";
                s += "bookmarks:" + ((IJQueryOption)Bookmarks).ToOption();
            }

            //banners
            if (_banners != null && Banners.Count > 0)
            {
                if (s.Length > 0)
                    s += ",";
                s += "banners:" + ((IJQueryOption)Banners).ToOption();
            }

            //related videos
            if (_relatedVideos != null && RelatedVideos.Count > 0)
            {
                if (s.Length > 0)
                    s += ",";
                s += "relatedVideos:" + ((IJQueryOption)RelatedVideos).ToOption();
            }

            //commercials
            if(_commercials != null)
            {
                // The commercials output is appended as is, with no name prefix added here, so its
                // ToOption text must already carry its own option name(s).
                string commJson = ((IJQueryOption)Commercials).ToOption();
                // An empty result means there is nothing to write, and the comma is skipped with
                // it.
                if (commJson != string.Empty)
                {
                    if (s.Length > 0)
                        s += ",";
                    s += commJson;
                }
            }

            // With empty base output and only a changed label A'B set, the returned text is
            // progressLabelFormat:'A\'B' with no leading comma.
            return s;
        }

        protected override object SaveViewState()
        {
            // Slot order is base state, bookmarks, banners, sources, commercials, related videos.
            // LoadViewState reads by these indexes, so reordering one method without the other
            // loads state into the wrong object. Children never created save as null.
            return new ArrayList()
            {
                base.SaveViewState(),
                _bookmarks != null ? ((IStateManager)_bookmarks).SaveViewState(): null,
                _banners != null ? ((IStateManager)_banners).SaveViewState() : null,
                _sources != null ? ((IStateManager)_sources).SaveViewState() : null,
                _commercials != null ? ((IStateManager)_commercials).SaveViewState() : null,
                _relatedVideos != null ? ((IStateManager)_relatedVideos).SaveViewState() : null,
            };
        }

        protected override void LoadViewState(object savedState)
        {
            // Expects the six-slot list produced by SaveViewState.
            var list = (ArrayList)savedState;

            // Base state is restored first, from slot 0.
            base.LoadViewState(list[0]);

            // A null slot means that child was never created when state was saved. Skipping it
            // avoids building an empty object; otherwise the property getter creates the child
            // before loading.
            if (list[1] != null)
            {
                ((IStateManager)Bookmarks).LoadViewState(list[1]);
            }

            if (list[2] != null)
            {
                ((IStateManager)Banners).LoadViewState(list[2]);
            }

            if (list[3] != null)
            {
                ((IStateManager)Sources).LoadViewState(list[3]);
            }

            if (list[4] != null)
            {
                ((IStateManager)Commercials).LoadViewState(list[4]);
            }

            if (list[5] != null)
            {
                ((IStateManager)RelatedVideos).LoadViewState(list[5]);
            }
        }

        protected override void TrackViewState()
        {
            // After the base starts tracking, only children that already exist are started here.
            // Children created later start tracking in their own getters because
            // IsTrackingViewState is then true.
            base.TrackViewState();
            if (_bookmarks != null)
                ((IStateManager)_bookmarks).TrackViewState();
            if (_banners != null)
                ((IStateManager)_banners).TrackViewState();
            if (_sources != null)
                ((IStateManager)_sources).TrackViewState();
            if (_commercials != null)
                ((IStateManager)_commercials).TrackViewState();
            if (_relatedVideos != null)
                ((IStateManager)_relatedVideos).TrackViewState();
        }
        #endregion
    }

    #endregion //VideoPlayer JQueryContorlBase

    #endregion
}
