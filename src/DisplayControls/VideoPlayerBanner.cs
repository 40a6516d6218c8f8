#region Using directives
using System;
using System.Globalization;
using System.Web;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A banner shown over the video at given times, written as
    /// {imageUrl:'b.png',link:'http://example.org',times:[5,20]}.
    /// </summary>
    public class VideoPlayerBanner : ClientObjectBase
    {
        string ImageUrl_PROP = "vbn0";
        string Link_PROP = "vbn1";
        string Times_PROP = "vbn2";

        /// <summary>
        /// The url of the banner's image.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VBN_ImageUrl")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string ImageUrl
        {
            get { return GetValue(ImageUrl_PROP, ""); }
            set { SetValue(ImageUrl_PROP, value); }
        }

        /// <summary>
        /// The link navigated to when the banner is clicked.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VBN_Link")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Link
        {
            get { return GetValue(Link_PROP, ""); }
            set { SetValue(Link_PROP, value); }
        }

        /// <summary>
        /// The times, in seconds and separated by commas, at which the banner is shown, e.g. "5,20".
        /// </summary>
        [LocalizedDescription("LD_P_VP_VBN_Times")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Times
        {
            get { return GetValue(Times_PROP, ""); }
            set { SetValue(Times_PROP, value); }
        }

        #region Base class overrides
        /// <summary>
        /// Returns the banner's option, or nothing when every value is its default. Each time is
        /// read as a number, so only numbers reach the script.
        /// </summary>
        protected override string ToOption()
        {
            if (this.ToString() == string.Empty)
            {
                return string.Empty;
            }
            string times = string.Empty;
            foreach (string time in this.Times.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (times.Length > 0)
                {
                    times += ",";
                }
                times += double.Parse(time.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            string option = "{imageUrl:'" + HttpUtility.JavaScriptStringEncode(this.ImageUrl) + "'";
            option += ",link:'" + HttpUtility.JavaScriptStringEncode(this.Link) + "'";
            option += ",times:[" + times + "]}";
            return option;
        }

        /// <summary>
        /// An empty string when nothing differs from the default state, otherwise a "has data" text.
        /// </summary>
        public override string ToString()
        {
            return (this.ImageUrl == string.Empty && this.Link == string.Empty && this.Times == string.Empty) ? string.Empty : HasDataText;
        }
        #endregion
    }
}
