#region Using directives
using System;
using System.Web;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// One source of the video, written as its quoted url, e.g. 'movie.mp4'.
    /// </summary>
    public class VideoPlayerSource : ClientObjectBase
    {
        string Url_PROP = "vs0";

        /// <summary>
        /// The url of the video file.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VS_Url")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Url
        {
            get { return GetValue(Url_PROP, ""); }
            set { SetValue(Url_PROP, value); }
        }

        #region Base class overrides
        /// <summary>
        /// Returns the quoted url, or nothing when the source has no url.
        /// </summary>
        protected override string ToOption()
        {
            if (this.ToString() == string.Empty)
            {
                return string.Empty;
            }
            return "'" + HttpUtility.JavaScriptStringEncode(this.Url) + "'";
        }

        /// <summary>
        /// An empty string when nothing differs from the default state, otherwise a "has data" text.
        /// </summary>
        public override string ToString()
        {
            return (this.Url == string.Empty) ? string.Empty : HasDataText;
        }
        #endregion
    }
}
