#region Using directives
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.DisplayControls;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// Used to specify client-side events raised by the video player.
    /// </summary>
    public class VideoPlayerClientEvents : ClientControlClientEventsBase
    {
        /// <summary>
        /// The id for the Ended
        /// </summary>
        const int EndedID = 0;
        /// <summary>
        /// The id for the Playing
        /// </summary>
        const int PlayingID = 1;
        /// <summary>
        /// The id for the Paused
        /// </summary>
        const int PausedID = 2;
        /// <summary>
        /// The id for the Buffering
        /// </summary>
        const int BufferingID = 3;
        /// <summary>
        /// The id for the Progress
        /// </summary>
        const int ProgressID = 4;
        /// <summary>
        /// The id for the Waiting
        /// </summary>
        const int WaitingID = 5;
        /// <summary>
        /// The id for the BookmarkHit
        /// </summary>
        const int BookmarkHitID = 6;
        /// <summary>
        /// The id for the BookmarkClick
        /// </summary>
        const int BookmarkClickID = 7;
        /// <summary>
        /// The id for the EnterFullScreen
        /// </summary>
        const int EnterFullScreenID = 8;
        /// <summary>
        /// The id for the ExitFullScreen
        /// </summary>
        const int ExitFullScreenID = 9;
        /// <summary>
        /// The id for the RelatedVideoClick
        /// </summary>
        const int RelatedVideoClickID = 10;
        /// <summary>
        /// The id for the BannerVisible
        /// </summary>
        const int BannerVisibleID = 11;
        /// <summary>
        /// The id for the BannerHidden
        /// </summary>
        const int BannerHiddenID = 12;
        /// <summary>
        /// The id for the BannerClick
        /// </summary>
        const int BannerClickID = 13;
        /// <summary>
        /// The id for the BrowserNotSupported
        /// </summary>
        const int BrowserNotSupportedID = 14;

        /// <summary>
        /// Must equal the length of _namesLocal and stay one above the highest id constant.
        /// </summary>
        const int NumberOfPropertiesLocal = 15;
        /// <summary>
        /// The order of these names defines the ids: the entry at index n is the event whose
        /// constant is n, e.g. "BookmarkHit" sits at index 6 to match BookmarkHitID. Reordering or
        /// inserting here silently remaps every property to another event's state key.
        /// </summary>
        static string[] _namesLocal = new string[] {"Ended",
                                                    "Playing",
                                                    "Paused",
                                                    "Buffering",
                                                    "Progress",
                                                    "Waiting",
                                                    "BookmarkHit",
                                                    "BookmarkClick",
                                                    "EnterFullScreen",
                                                    "ExitFullScreen",
                                                    "RelatedVideoClick",
                                                    "BannerVisible",
                                                    "BannerHidden",
                                                    "BannerClick",
                                                    "BrowserNotSupported"};


        /// <summary>
        /// Typed reference to the owner, kept alongside the base's untyped control reference.
        /// </summary>
        private WebVideoPlayer _videoPlayer;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">The video player that owns this object.</param>
        /// <param name="trackViewState">Indicates whether we should track view state.</param>
        public VideoPlayerClientEvents(WebVideoPlayer owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Must run in the constructor, before any property is read or set; until then the name
            // list is empty and every id throws.
            this.AddNames( _namesLocal);

            _videoPlayer = owner;
        }



        /// <summary>
        /// The name of the client method to call when the video has completed playback.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_Ended")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
       [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string Ended
        {
            get
            {
                // The value is a client function name; SetProperty trims it and rejects spaces,
                // commas, quotes and brackets, so inline script cannot be assigned.
                return this.GetProperty(EndedID);
            }
            set
            {
                // Assigning null throws; assign an empty string to clear the handler.
                this.SetProperty(EndedID, value);
            }
        }

        /// <summary>
        /// The name of the client method to call when the video starts playback or is resumed from a paused/stopped state.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_Playing")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string Playing
        {
            get
            {
                return this.GetProperty(PlayingID);
            }
            set
            {
                this.SetProperty(PlayingID, value);
            }
        }
        /// <summary>
        /// The name of the client method to call when the video is paused.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_Paused")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string Paused
        {
            get
            {
                return this.GetProperty(PausedID);
            }
            set
            {
                this.SetProperty(PausedID, value);
            }
        }
        /// <summary>
        /// The name of the client method to call when playback is stopped because video must be loaded due to seeking or initial buffering.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_Buffering")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string Buffering
        {
            get
            {
                return this.GetProperty(BufferingID);
            }
            set
            {
                this.SetProperty(BufferingID, value);
            }
        }
        /// <summary>
        /// The name of the client method to call when the video current time changes, which typically occurs continually during playback..
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_Progress")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string Progress
        {
            get
            {
                return this.GetProperty(ProgressID);
            }
            set
            {
                this.SetProperty(ProgressID, value);
            }
        }

        /// <summary>
        /// The name of the client method to call when playback is stopped because the next frame of video is not available.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_Waiting")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string Waiting
        {
            get
            {
                return this.GetProperty(WaitingID);
            }
            set
            {
                this.SetProperty(WaitingID, value);
            }
        }

        /// <summary>
        /// Fired when a video player bookmark is encontered.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_BookmarkHit")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string BookmarkHit
        {
            get
            {
                return this.GetProperty(BookmarkHitID);
            }
            set
            {
                this.SetProperty(BookmarkHitID, value);
            }
        }

        /// <summary>
        /// Fired when a video player bookmark is clicked.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_BookmarkClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string BookmarkClick
        {
            get
            {
                return this.GetProperty(BookmarkClickID);
            }
            set
            {
                this.SetProperty(BookmarkClickID, value);
            }
        }

        /// <summary>
        /// Fired when the video player enters full screen render mode.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_EnterFullScreen")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string EnterFullScreen
        {
            get
            {
                return this.GetProperty(EnterFullScreenID);
            }
            set
            {
                this.SetProperty(EnterFullScreenID, value);
            }
        }

        /// <summary>
        /// Fired when the video player exits full screen render mode.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_ExitFullScreen")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string ExitFullScreen
        {
            get
            {
                return this.GetProperty(ExitFullScreenID);
            }
            set
            {
                this.SetProperty(ExitFullScreenID, value);
            }
        }

        /// <summary>
        /// Fired when the video player triggers a related video scenario.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_RelatedVideoClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
       [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string RelatedVideoClick
        {
            get
            {
                return this.GetProperty(RelatedVideoClickID);
            }
            set
            {
                this.SetProperty(RelatedVideoClickID, value);
            }
        }

        /// <summary>
        /// Fired when the video player detects conditions are present for the advertising banner to show (based on the time placement and affinity).
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_BannerVisible")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
       [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string BannerVisible
        {
            get
            {
                return this.GetProperty(BannerVisibleID);
            }
            set
            {
                this.SetProperty(BannerVisibleID, value);
            }
        }

        /// <summary>
        /// Fired when the video player detects conditions indicating the advertising banner should be hidden.  This may occur due to naturally elapsing display time, end of video, or when triggered by a related video scenario.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_BannerHidden")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string BannerHidden
        {
            get
            {
                return this.GetProperty(BannerHiddenID);
            }
            set
            {
                this.SetProperty(BannerHiddenID, value);
            }
        }

        /// <summary>
        /// Fired when the video player detects an advertising banner click which should occur when the user clicks-through the banner to visit the specified destination URL.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_BannerClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
       [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.ControlMain", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string BannerClick
        {
            get
            {
                return this.GetProperty(BannerClickID);
            }
            set
            {
                this.SetProperty(BannerClickID, value);
            }
        }

        /// <summary>
        /// Fired when the video player detects that there are media types used that aren't supported by the current browser.
        /// </summary>
        [Editor(FrameworkAssemblyRef.ClientSideEventEditor, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_E_VP_BrowserNotSupported")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
      [Infragistics.Web.UI.Framework.ClientSideEventArguments("eventArgs", "jQuery.Event", "infoObject", "object")]
        public string BrowserNotSupported
        {
            get
            {
                return this.GetProperty(BrowserNotSupportedID);
            }
            set
            {
                this.SetProperty(BrowserNotSupportedID, value);
            }
        }

    }
}
