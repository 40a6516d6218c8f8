#region Using directives


using System;
using System.Text;
using System.Web;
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
    /// A class that represents configuration options for a single embedded commercial.
    /// </summary>
    public class VideoPlayerEmbeddedCommercial : ClientObjectBase
    {
        /// <summary>
        /// State keys distinct from those of VideoPlayerCommercials.
        /// </summary>
        string StartTime_PROP = "vec0";
        string EndTime_PROP = "vec1";
        string Title_PROP = "vec2";
        string Link_PROP = "vec3";


        /// <summary>
        /// The time on the video clip when the commercial notification is displayed.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_VP_VEC_Value")]
        [DefaultValue(20)]
        public int StartTime
        {
            get
            {
                // Default 20; ToString treats 20 as unchanged, so both must move together.
                return GetValue(StartTime_PROP, 20);
            }
            set
            {
                SetValue(StartTime_PROP, value);
            }
        }

        /// <summary>
        /// The event time on the video clip when the commercial notification is hidden.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VEC_EndValue")]
        [DefaultValue(30)]
        [NotifyParentProperty(true)]
        public int EndTime
        {
            get
            {
                // Default 30; no check keeps EndTime after StartTime.
                return GetValue(EndTime_PROP, 30);
            }
            set
            {
                SetValue(EndTime_PROP, value);
            }
        }

        /// <summary>
        /// The title text displayed when the commercial is shown.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VEC_Title")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Title
        {
            get
            {
                return GetValue(Title_PROP, "");
            }
            set
            {
                SetValue(Title_PROP, value);
            }
        }

        /// <summary>
        /// The link navigated to when the commercial title is clicked.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VEC_Link")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.jQuery.Design.LinkUrlEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        public string Link
        {
            get
            {
                return GetValue(Link_PROP, "");
            }
            set
            {
                SetValue(Link_PROP, value);
            }
        }

        #region Base class overrides
        /// <summary>
        /// Implements the IJQueryOption Interface - returns the property name, a colon, and the property value as a string for use in Options
        /// </summary>
        /// <returns></returns>
        /// <see cref="IStateManager"/>
        protected override string ToOption()
        {
            // A commercial with all defaults emits nothing at all.
            if (this.ToString() == string.Empty)
            {
                return string.Empty;
            }

            string option = "{";
            // Ints are non-optional
            option += "startTime:" + this.StartTime;
            option += ",endTime:" + this.EndTime;
            // Text values are script-encoded inside single quotes so quotes or line breaks in them
            // cannot end the string.
            option += ",link:" + "'" + HttpUtility.JavaScriptStringEncode(this.Link) + "'";
            option += ",title:" + "'" + HttpUtility.JavaScriptStringEncode(this.Title) + "'";
            // E.g. StartTime 5, EndTime 12, Title "New" gives
            // "{startTime:5,endTime:12,link:'',title:'New'}".
            option += "}";

            return option;
        }

        /// <summary>
        /// Determines whether or not the object should be persisted.
        /// </summary>
        /// <returns>An empty string when nothing differs from the default state, otherwise a "has data" text.</returns>
        /// <see cref="IStateManager"/>
        public override string ToString()
        {
            // A null Title or Link is not equal to string.Empty, so it counts as changed.
            if (this.Link == string.Empty && this.Title == string.Empty && this.StartTime == 20 && this.EndTime == 30)
            {
                return string.Empty;
            }

            string str = SR.GetString("LD_HasData");
            // An empty resource text also falls back to the fixed text, unlike the events base
            // class, which only checks for null.
            if (str != null && str.Length != 0)
            {
                return str;
            }

            return "(Has Data)";
        } 
        #endregion
    }
}
