#region Using directives
using System;
using System.Web;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// One linked commercial, a video played at a given time, written as
    /// {sources:['ad.mp4'],startTime:0,link:'http://example.org',title:'Ad'}.
    /// </summary>
    public class VideoPlayerLinkedSource : ClientObjectBase
    {
        string Url_PROP = "vls0";
        string StartTime_PROP = "vls1";
        string Link_PROP = "vls2";
        string Title_PROP = "vls3";

        /// <summary>
        /// The url of the commercial's video file.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VLS_Url")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Url
        {
            get { return GetValue(Url_PROP, ""); }
            set { SetValue(Url_PROP, value); }
        }

        /// <summary>
        /// The time of the video, in seconds, at which the commercial plays.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VLS_StartTime")]
        [NotifyParentProperty(true)]
        [DefaultValue(0)]
        public int StartTime
        {
            get { return GetValue(StartTime_PROP, 0); }
            set { SetValue(StartTime_PROP, value); }
        }

        /// <summary>
        /// The link navigated to when the commercial is clicked.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VLS_Link")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Link
        {
            get { return GetValue(Link_PROP, ""); }
            set { SetValue(Link_PROP, value); }
        }

        /// <summary>
        /// The title shown while the commercial plays.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VLS_Title")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Title
        {
            get { return GetValue(Title_PROP, ""); }
            set { SetValue(Title_PROP, value); }
        }

        #region Base class overrides
        /// <summary>
        /// Returns the commercial's option, or nothing when every value is its default.
        /// </summary>
        protected override string ToOption()
        {
            if (this.ToString() == string.Empty)
            {
                return string.Empty;
            }
            string option = "{sources:['" + HttpUtility.JavaScriptStringEncode(this.Url) + "']";
            option += ",startTime:" + this.StartTime;
            option += ",link:'" + HttpUtility.JavaScriptStringEncode(this.Link) + "'";
            option += ",title:'" + HttpUtility.JavaScriptStringEncode(this.Title) + "'}";
            return option;
        }

        /// <summary>
        /// An empty string when nothing differs from the default state, otherwise a "has data" text.
        /// </summary>
        public override string ToString()
        {
            return (this.Url == string.Empty && this.StartTime == 0 && this.Link == string.Empty && this.Title == string.Empty) ? string.Empty : HasDataText;
        }
        #endregion
    }
}
