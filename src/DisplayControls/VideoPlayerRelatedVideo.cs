#region Using directives
using System;
using System.Web;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A video offered when the current one ends, written as
    /// {title:'Next',imageUrl:'n.png',link:'next.aspx',sources:['next.mp4']}.
    /// </summary>
    public class VideoPlayerRelatedVideo : ClientObjectBase
    {
        string Title_PROP = "vrv0";
        string ImageUrl_PROP = "vrv1";
        string Link_PROP = "vrv2";
        string Url_PROP = "vrv3";

        /// <summary>
        /// The title of the related video.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VRV_Title")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Title
        {
            get { return GetValue(Title_PROP, ""); }
            set { SetValue(Title_PROP, value); }
        }

        /// <summary>
        /// The url of the image shown for the related video.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VRV_ImageUrl")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string ImageUrl
        {
            get { return GetValue(ImageUrl_PROP, ""); }
            set { SetValue(ImageUrl_PROP, value); }
        }

        /// <summary>
        /// The link navigated to when the related video is clicked.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VRV_Link")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Link
        {
            get { return GetValue(Link_PROP, ""); }
            set { SetValue(Link_PROP, value); }
        }

        /// <summary>
        /// The url of the related video's file.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VRV_Url")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Url
        {
            get { return GetValue(Url_PROP, ""); }
            set { SetValue(Url_PROP, value); }
        }

        #region Base class overrides
        /// <summary>
        /// Returns the related video's option, or nothing when every value is its default.
        /// </summary>
        protected override string ToOption()
        {
            if (this.ToString() == string.Empty)
            {
                return string.Empty;
            }
            string option = "{title:'" + HttpUtility.JavaScriptStringEncode(this.Title) + "'";
            option += ",imageUrl:'" + HttpUtility.JavaScriptStringEncode(this.ImageUrl) + "'";
            option += ",link:'" + HttpUtility.JavaScriptStringEncode(this.Link) + "'";
            option += ",sources:['" + HttpUtility.JavaScriptStringEncode(this.Url) + "']}";
            return option;
        }

        /// <summary>
        /// An empty string when nothing differs from the default state, otherwise a "has data" text.
        /// </summary>
        public override string ToString()
        {
            return (this.Title == string.Empty && this.ImageUrl == string.Empty && this.Link == string.Empty && this.Url == string.Empty) ? string.Empty : HasDataText;
        }
        #endregion
    }
}
