/*
 * Stores a set of CSS class names as string properties whose values live in the base object's
 * keyed storage, and turns the ones that are set into a client options fragment. Each property
 * reads and writes through GetValue and SetValue under its own key, held in a private field, and
 * passes "" as the getter's fallback. ToOption finds the string properties by reflection and joins
 * each non-empty one into css:{name:'value',...}, but only when HasViewState is true. IsEmpty
 * looks at the raw ViewState entries rather than the properties, and ToString uses it to choose
 * between "" and a has-data label.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;
using System.Web.UI.Design;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Every property below follows one pattern: a getter and setter keyed by the private field
    /// declared just after it, so the storage key and the public name are kept apart.
    /// </summary>
    public class FileUploadCSS : Framework.ClientObjectBase
    {

        /// <summary>
        /// DefaultValue("") matches the getter's "" fallback, so a property that was never set
        /// counts as holding its default value.
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string ClearClass
        {
            get
            {
                // The key is the string in clearClass_PROP, not the property name; "" is passed as
                // the value to use when nothing is stored under that key.
                return GetValue<string>(clearClass_PROP, "");
            }
            set
            {
                // Writes under the same key the getter reads, so a value set here shows up in
                // ToOption and can make IsEmpty false.
                SetValue<string>(clearClass_PROP, value);
            }
        }
        /// <summary>
        /// A storage key, not a class name. Each of the twenty keys in this class is distinct, so
        /// two properties never share a slot; reusing a key would make two properties read and
        /// write the same value.
        /// </summary>
        private string clearClass_PROP = "fc0";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string HiddenClass
        {
            get
            {
                return GetValue<string>(hiddenClass_PROP, "");
            }
            set
            {
                SetValue<string>(hiddenClass_PROP, value);
            }
        }
        /// <summary>
        /// Keys need not follow declaration order: this one comes second, but its suffix differs
        /// from its neighbours', so check for clashes by value, not by position.
        /// </summary>
        private string hiddenClass_PROP = "fcj";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string StartupBrowseButtonClasses
        {
            get
            {
                return GetValue<string>(startupBrowseButtonClasses_PROP, "");
            }
            set
            {
                SetValue<string>(startupBrowseButtonClasses_PROP, value);
            }
        }
        private string startupBrowseButtonClasses_PROP = "fc1";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string BaseClass
        {
            get
            {
                return GetValue<string>(baseClass_PROP, "");
            }
            set
            {
                SetValue<string>(baseClass_PROP, value);
            }
        }
        private string baseClass_PROP = "fc2";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string FileUploadClasses
        {
            get
            {
                return GetValue<string>(fileUploadClasses_PROP, "");
            }
            set
            {
                SetValue<string>(fileUploadClasses_PROP, value);
            }
        }
        private string fileUploadClasses_PROP = "fc3";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string MultipleDialogClasses
        {
            get
            {
                return GetValue<string>(multipleDialogClasses_PROP, "");
            }
            set
            {
                SetValue<string>(multipleDialogClasses_PROP, value);
            }
        }
        private string multipleDialogClasses_PROP = "fc4";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string SingleDialogClass
        {
            get
            {
                return GetValue<string>(singleDialogClass_PROP, "");
            }
            set
            {
                SetValue<string>(singleDialogClass_PROP, value);
            }
        }
        private string singleDialogClass_PROP = "fc5";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string BrowseButtonClass
        {
            get
            {
                return GetValue<string>(browseButtonClass_PROP, "");
            }
            set
            {
                SetValue<string>(browseButtonClass_PROP, value);
            }
        }
        private string browseButtonClass_PROP = "fc6";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string ContainerClass
        {
            get
            {
                return GetValue<string>(containerClass_PROP, "");
            }
            set
            {
                SetValue<string>(containerClass_PROP, value);
            }
        }
        private string containerClass_PROP = "fc7";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string UploadProgressClass
        {
            get
            {
                return GetValue<string>(uploadProgressClass_PROP, "");
            }
            set
            {
                SetValue<string>(uploadProgressClass_PROP, value);
            }
        }
        private string uploadProgressClass_PROP = "fc8";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string ProgressBarUploadClass
        {
            get
            {
                return GetValue<string>(progressBarUploadClass_PROP, "");
            }
            set
            {
                SetValue<string>(progressBarUploadClass_PROP, value);
            }
        }
        private string progressBarUploadClass_PROP = "fc9";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string SummaryProgressBarClass
        {
            get
            {
                return GetValue<string>(summaryProgressBarClass_PROP, "");
            }
            set
            {
                SetValue<string>(summaryProgressBarClass_PROP, value);
            }
        }
        private string summaryProgressBarClass_PROP = "fca";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string SummaryProgressContainerClass
        {
            get
            {
                return GetValue<string>(summaryProgressContainerClass_PROP, "");
            }
            set
            {
                SetValue<string>(summaryProgressContainerClass_PROP, value);
            }
        }
        /// <summary>
        /// Only this key is read or written by SummaryProgressContainerClass; renaming the property
        /// does not move stored data, but changing the key string does.
        /// </summary>
        private string summaryProgressContainerClass_PROP = "fcb";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string SummaryProgressbarLabelClass
        {
            get
            {
                return GetValue<string>(summaryProgressbarLabelClass_PROP, "");
            }
            set
            {
                SetValue<string>(summaryProgressbarLabelClass_PROP, value);
            }
        }
        private string summaryProgressbarLabelClass_PROP = "fcc";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string ProgressBarFileNameClass
        {
            get
            {
                return GetValue<string>(progressBarFileNameClass_PROP, "");
            }
            set
            {
                SetValue<string>(progressBarFileNameClass_PROP, value);
            }
        }
        private string progressBarFileNameClass_PROP = "fcd";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string ProgressBarFileSizeClass
        {
            get
            {
                return GetValue<string>(progressBarFileSizeClass_PROP, "");
            }
            set
            {
                SetValue<string>(progressBarFileSizeClass_PROP, value);
            }
        }
        private string progressBarFileSizeClass_PROP = "fce";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string ProgressBarInnerHTMLContainerClass
        {
            get
            {
                return GetValue<string>(progressBarInnerHTMLContainerClass_PROP, "");
            }
            set
            {
                SetValue<string>(progressBarInnerHTMLContainerClass_PROP, value);
            }
        }
        private string progressBarInnerHTMLContainerClass_PROP = "fcf";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string SummaryInformationContainerClass
        {
            get
            {
                return GetValue<string>(summaryInformationContainerClass_PROP, "");
            }
            set
            {
                SetValue<string>(summaryInformationContainerClass_PROP, value);
            }
        }
        private string summaryInformationContainerClass_PROP = "fcg";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string SummaryUploadedFilesLabelClass
        {
            get
            {
                return GetValue<string>(summaryUploadedFilesLabelClass_PROP, "");
            }
            set
            {
                SetValue<string>(summaryUploadedFilesLabelClass_PROP, value);
            }
        }
        private string summaryUploadedFilesLabelClass_PROP = "fch";

        [DefaultValue("")]
        [LocalizedDescription("LD_P_UF_CC_")]
        [NotifyParentProperty(true)]
        public string SummaryShowHideDetailsButtonClass
        {
            get
            {
                return GetValue<string>(summaryShowHideDetailsButtonClass_PROP, "");
            }
            set
            {
                SetValue<string>(summaryShowHideDetailsButtonClass_PROP, value);
            }
        }
        /// <summary>
        /// Last key of the set; a new class-name property needs its own unused key string here to
        /// get separate storage.
        /// </summary>
        private string summaryShowHideDetailsButtonClass_PROP = "fci";

        /// <summary>
        /// Builds the client options fragment from the public string properties found by
        /// reflection, the class names, so a new public string property on this class or its base
        /// ends up in the output once it is non-empty. Setting ClearClass to "a" and BaseClass to
        /// "b" gives something like css:{clearClass:'a',baseClass:'b'}.
        /// </summary>
        protected override string ToOption()
        {
            // Stays "" when there is no view state, so callers get no css fragment at all rather
            // than an empty one.
            string result = "";
            // If view state exists but every class name is empty, the result is still "css:{}",
            // because the braces are added around the loop no matter what it finds.
            if (HasViewState)
            {
                result += "css:{";

                // Uses the runtime type, so public string properties declared on a derived type
                // are also emitted, in whatever order GetProperties returns them.
                System.Reflection.PropertyInfo[] pinfos = this.GetType().GetProperties();

                // Tracks whether a comma is needed, so entries are separated and no comma trails.
                bool firstSuboption = true;
                foreach (System.Reflection.PropertyInfo pinfo in pinfos)
                {
                    // Only the class names belong in the option; IsEmpty, a bool, does not.
                    if (pinfo.PropertyType != typeof(string))
                    {
                        continue;
                    }
                    // Goes through the property getter, so the value is what GetValue returns for
                    // that key, with "" when nothing is stored.
                    object val = pinfo.GetValue(this, null);
                    // Null and empty values are skipped, so only class names that were given a
                    // value appear in the output.
                    if (val != null && val.ToString() != String.Empty)
                    {
                        if (!firstSuboption)
                        {
                            result += ",";
                        }

                        // The option key is the property name with its first letter lowered, e.g.
                        // SummaryProgressbarLabelClass becomes summaryProgressbarLabelClass, so
                        // renaming a property changes the client option name. The value is
                        // inserted as is between single quotes.
                        result += pinfo.Name.Substring(0, 1).ToLowerInvariant() + pinfo.Name.Substring(1) +
                                  ":'" + val.ToString() + "'";
                        firstSuboption = false;
                    }
                }
                // Closes the css object opened above, whether or not any entry was written.
                result += "}";
            }
            return result;
        }

        /// <summary>
        /// Hidden from the property browser and kept out of designer serialization, so it is
        /// computed on demand and never persisted.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsEmpty
        {
            get
            {
                // With no view state nothing has been stored, so the object is empty without
                // looking further.
                if (!HasViewState)
                    return true;

                // Walks every ViewState key, not only the twenty used by the properties, so any
                // other non-empty string stored in ViewState also makes the object non-empty.
                foreach (string key in ViewState.Keys)
                {
                    // An entry holding "" counts as empty, which matches the getters returning ""
                    // and ToOption skipping empty values.
                    if (ViewState[key] != null && (string)ViewState[key] != String.Empty)
                        return false;
                }
                // Reached when view state exists but all its entries are null or "", e.g. after
                // every class name has been set back to "".
                return true;
            }
        }

        public override string ToString()
        {
            // Uses the same test as IsEmpty, so an object with only empty class names prints as
            // "".
            if (this.IsEmpty)
                return "";

            // Reads a localized label under the resource name LD_HasData.
            string hasData = SR.GetString("LD_HasData");
            // Falls back to the literal "(Has Data)" when the resource lookup gives null or "", so
            // a non-empty object never prints as blank.
            return (string.IsNullOrEmpty(hasData) ? "(Has Data)" : hasData);
        }
    }

}
