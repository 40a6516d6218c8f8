#region Using directives
using System;
using System.Web;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A bookmark on the video's time line, written as {time:10,title:'Intro'}.
    /// </summary>
    public class VideoPlayerBookmark : ClientObjectBase
    {
        string Time_PROP = "vbm0";
        string Title_PROP = "vbm1";

        /// <summary>
        /// The time of the bookmark, in seconds.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VB_Time")]
        [NotifyParentProperty(true)]
        [DefaultValue(0)]
        public int Time
        {
            get { return GetValue(Time_PROP, 0); }
            set { SetValue(Time_PROP, value); }
        }

        /// <summary>
        /// The title shown for the bookmark.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VB_Title")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Title
        {
            get { return GetValue(Title_PROP, ""); }
            set { SetValue(Title_PROP, value); }
        }

        #region Base class overrides
        /// <summary>
        /// Returns the bookmark's option, or nothing when every value is its default.
        /// </summary>
        protected override string ToOption()
        {
            if (this.ToString() == string.Empty)
            {
                return string.Empty;
            }
            return "{time:" + this.Time + ",title:'" + HttpUtility.JavaScriptStringEncode(this.Title) + "'}";
        }

        /// <summary>
        /// An empty string when nothing differs from the default state, otherwise a "has data" text.
        /// </summary>
        public override string ToString()
        {
            return (this.Time == 0 && this.Title == string.Empty) ? string.Empty : HasDataText;
        }
        #endregion
    }
}
