#region Using directives
using System;
using System.Collections;
using System.Web.UI;
using System.Text;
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
    /// The partent object that holds all the broad commercial options of the video player.
    /// </summary>
    public class VideoPlayerCommercials : ClientObjectBase
    {
        /// <summary>
        /// Created lazily by the property getter; may stay null until first read, which
        /// SaveViewState and TrackViewState account for.
        /// </summary>
        VideoPlayerLinkedSourceCollection _linkedCommercialsCollection;

        VideoPlayerEmbeddedCommercialCollection _embeddedCommercials;
        /// <summary>
        /// Short state keys; each must be unique within this object since they name the stored
        /// values.
        /// </summary>
        string ALWAYSPLAY_PROP = "vpc0";
        string SHOW_BOOKMARKS_PROP = "vpc1";
        string AD_ANIMATE_PROP = "vpc2";
        string AD_AUTO_HIDE_PROP = "vpc3";
        string AD_HIDE_DELAY_PROP = "vpc4";

              
        /// <summary>
        /// Constructor
        /// </summary>
        public VideoPlayerCommercials()
        {

        }

        /// <summary>
        /// TheDesigner for a collection of objects that represent the options for linked commercials. Could be pre-rolls, post-rolls, ad breaks, etc.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("Infragistics.Web.UI.jQuery.Design.LinkedSourceItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(UITypeEditor))]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_VP_AdSources")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public VideoPlayerLinkedSourceCollection LinkedCommercials
        {
            get
            {
                if (this._linkedCommercialsCollection == null)
                {
                    _linkedCommercialsCollection = new VideoPlayerLinkedSourceCollection();

                    // A collection created after tracking began must start tracking too, or its
                    // changes would not survive postback.
                    if (((IStateManager)this).IsTrackingViewState)
                        ((IStateManager)_linkedCommercialsCollection).TrackViewState();
                }

                return _linkedCommercialsCollection;
            }
        }


        /// <summary>
        /// The Designer for a collection of objects that represent the options for embedded commercials.  These are usually internal advertisements such as "Coming Soon" and "Blog Post" notifications.
        /// </summary>
        [LocalizedDescription("LD_P_VP_EmbeddedCommercials")]
        [Editor("Infragistics.Web.UI.jQuery.Design.EmbeddedCommercialItemCollectionEditor," + AssemblyVersionJQuery.DesignerAssemblyName, typeof(UITypeEditor))]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public VideoPlayerEmbeddedCommercialCollection EmbeddedCommercials
        {
            get
            {
                if (this._embeddedCommercials == null)
                {
                    this._embeddedCommercials = new VideoPlayerEmbeddedCommercialCollection();
                    // Same rule as for linked commercials: late-created collections join
                    // view-state tracking.
                    if (((IStateManager)this).IsTrackingViewState)
                    {
                        ((IStateManager)this._embeddedCommercials).TrackViewState();
                    }
                }
                return this._embeddedCommercials;
            }
        }

        /// <summary>
        /// The Designer for whether or not the player should continue to serve advertisements after initial ad playback.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VPC_AlwaysPlayCommercials")]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        public bool AlwaysPlayCommercials
        {
            get
            {
                return GetValue(ALWAYSPLAY_PROP, false);
            }
            set
            {
                SetValue(ALWAYSPLAY_PROP, value);
            }
        }

        /// <summary>
        /// The Designer for whether or not to show bookmarks within the video time window itself.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VPC_ShowBookmarks")]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public bool ShowBookmarks
        {
            get
            {
                return GetValue(SHOW_BOOKMARKS_PROP, true);
            }
            set
            {
                SetValue(SHOW_BOOKMARKS_PROP, value);
            }
        }

        /// <summary>
        /// Get/set if the advertisement message box will animate in and out of view using a fade effect.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VPC_AdMessageAnimate")]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public bool AdMessageAnimate
        {
            get
            {
                return GetValue(AD_ANIMATE_PROP, true);
            }
            set
            {
                SetValue(AD_ANIMATE_PROP, value);
            }
        }

        /// <summary>
        /// Get/set if the advertisement message box will hide automatically after an affinity session automatically after the user has seen the advertisement.
        /// </summary>
        [LocalizedDescription("LD_P_VP_VPC_AdMessageAutoHide")]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public bool AdMessageAutoHide
        {
            get
            {
                return GetValue(AD_AUTO_HIDE_PROP, true);
            }
            set
            {
                SetValue(AD_AUTO_HIDE_PROP, value);
            }
        }

        /// <summary>
        /// Get/set the millisecond delay before hiding the advertisement message box after the end of an affinity session.  
        /// </summary>
        [LocalizedDescription("LD_P_VP_VPC_AdMessageHideDelay")]
        [NotifyParentProperty(true)]
        [DefaultValue(20000)]
        public int AdMessageHideDelay
        {
            get
            {
                // Milliseconds; 20000 is 20 seconds. The default must match the value tested in
                // ToString.
                return GetValue(AD_HIDE_DELAY_PROP, 20000);
            }
            set
            {
                SetValue(AD_HIDE_DELAY_PROP, value);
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
            // ToString returns empty only when every setting is at its default and both
            // collections are empty, so an all-default object emits no commercials option.
            if (this.ToString() == string.Empty)
            {
                return "";
            }

            string option = "commercials:{";

            // Reading LinkedCommercials here creates the collection if it was still null.
            option += "linkedCommercials:" + ((IJQueryOption)this.LinkedCommercials).ToOption();
            option += ",embeddedCommercials:" + ((IJQueryOption)this.EmbeddedCommercials).ToOption();
            // Booleans are lower-cased because the script expects true/false, not True/False.
            option += ",alwaysPlayCommercials:" + this.AlwaysPlayCommercials.ToString().ToLower();
            option += ",showBookmarks:" + this.ShowBookmarks.ToString().ToLower();


            //adMessage options grouped into one sub-object
            option += ",adMessage:{";
            option += "animate:" + this.AdMessageAnimate.ToString().ToLower();
            option += ",autoHide:" + this.AdMessageAutoHide.ToString().ToLower();
            // Int32.ToString uses the current culture, which for plain integers yields digits with
            // no separators.
            option += ",hideDelay:" + this.AdMessageHideDelay.ToString();
            option += "}";

            // Closes the commercials object; e.g. all defaults with one changed flag yields
            // "commercials:{linkedCommercials:...,embeddedCommercials:...,alwaysPlayCommercials:true,showBookmarks:true,adMessage:{animate:true,autoHide:true,hideDelay:20000}}".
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
            // These literal defaults must match each property's getter default and DefaultValue
            // attribute, or a default object would be persisted and emitted.
            if (this.AlwaysPlayCommercials == false &&
                this.ShowBookmarks == true &&
                this.AdMessageAnimate == true &&
                this.AdMessageAutoHide == true &&
                this.AdMessageHideDelay == 20000 &&
                this.LinkedCommercials.IsEmpty &&
                this.EmbeddedCommercials.IsEmpty)
            {
                return string.Empty;
            }
            string str = SR.GetString("LD_HasData");
            if (str != null && str.Length != 0)
            {
                return str;
            }
            return "(Has Data)";
        }
        #endregion

        #region State
        protected override object SaveViewState()
        {
            // Slot order is fixed: 0 base state, 1 linked commercials, 2 embedded commercials;
            // LoadViewState reads the same positions.
            return new ArrayList()
            {
                base.SaveViewState(),
                 this._linkedCommercialsCollection != null ? ((IStateManager)this._linkedCommercialsCollection).SaveViewState() : null,
                 this._embeddedCommercials != null ? ((IStateManager)this._embeddedCommercials).SaveViewState() : null
            };
        }

        /// <summary>
        /// Expects the three-slot list written by SaveViewState; any other shape throws.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            var state = (ArrayList)savedState;
            base.LoadViewState(state[0]);
            // The property getter is used rather than the field so the collection is created
            // before loading its state.
            if (state[1] != null)
            {
                ((IStateManager)this.LinkedCommercials).LoadViewState(state[1]);
            }
            if (state[2] != null)
            {
                ((IStateManager)this.EmbeddedCommercials).LoadViewState(state[2]);
            }
        }

        
        /// <summary>
        /// The base TrackViewState starts tracking this object's own values; of the collections,
        /// only those that already exist start tracking here, later ones start in their getters.
        /// </summary>
        protected override void TrackViewState()
        {
            base.TrackViewState();

            if (this._linkedCommercialsCollection != null)
                ((IStateManager)this._linkedCommercialsCollection).TrackViewState();

            if (this._embeddedCommercials != null)
                ((IStateManager)this._embeddedCommercials).TrackViewState();

        }
        #endregion
    }
}
