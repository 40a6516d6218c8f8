using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Base class of the controls that render an element and the script that starts their client
    /// widget on it, with options built from the control's properties.
    /// </summary>
    public abstract class ClientControlMain : WebControl
    {
        #region Fields

        private ClientControlClientEventsBase _clientEvents;

        #endregion

        #region Abstract members

        /// <summary>
        /// The name of the client widget, e.g. igUpload.
        /// </summary>
        protected internal abstract string WidgetName { get; }

        /// <summary>
        /// The src of the image shown in place of the control in design mode.
        /// </summary>
        protected abstract string DesignTimeImgSrc { get; }

        /// <summary>
        /// Creates the client events object of the control.
        /// </summary>
        protected abstract ClientControlClientEventsBase CreateClientEvents();

        #endregion

        #region Methods

        /// <summary>
        /// Returns the value stored under <paramref name="key"/> in the control's view state, or
        /// <paramref name="defaultValue"/> when none is stored.
        /// </summary>
        protected T GetValue<T>(string key, T defaultValue)
        {
            object value = this.ViewState[key];
            return value == null ? defaultValue : (T)value;
        }

        /// <summary>
        /// Stores <paramref name="value"/> under <paramref name="key"/> in the control's view state.
        /// </summary>
        protected void SetValue(string key, object value)
        {
            this.ViewState[key] = value;
        }

        /// <summary>
        /// Returns the client events object, creating it on first use.
        /// </summary>
        protected ClientControlClientEventsBase GetClientEventsObject()
        {
            if (this._clientEvents == null)
            {
                this._clientEvents = this.CreateClientEvents();
            }
            return this._clientEvents;
        }

        /// <summary>
        /// Writes one name:value for each public property marked with WidgetOption whose value
        /// differs from its DefaultValue, then the client events, all joined by commas.
        /// </summary>
        protected virtual string WriteOptions()
        {
            List<string> options = new List<string>();
            foreach (PropertyInfo property in this.GetType().GetProperties())
            {
                WidgetOption widgetOption = (WidgetOption)Attribute.GetCustomAttribute(property, typeof(WidgetOption), true);
                if (widgetOption == null)
                {
                    continue;
                }
                object value = property.GetValue(this, null);
                DefaultValueAttribute defaultValue = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute), true);
                if (defaultValue != null && object.Equals(value, defaultValue.Value))
                {
                    continue;
                }
                string name = widgetOption.OptionName ?? property.Name.Substring(0, 1).ToLowerInvariant() + property.Name.Substring(1);
                options.Add(name + ":" + FormatOptionValue(value));
            }
            if (this._clientEvents != null && !this._clientEvents.IsEmpty)
            {
                options.Add(((IJQueryOption)this._clientEvents).ToOption());
            }
            return string.Join(",", options);
        }

        /// <summary>
        /// Writes a value as script: a bool as true/false, a number in the invariant culture, an
        /// enum as its quoted lower-cased name, anything else quoted and escaped.
        /// </summary>
        private static string FormatOptionValue(object value)
        {
            if (value is bool)
            {
                return (bool)value ? "true" : "false";
            }
            if (value is Enum)
            {
                return "'" + value.ToString().ToLowerInvariant() + "'";
            }
            if (value is Unit)
            {
                value = ((Unit)value).ToString(CultureInfo.InvariantCulture);
            }
            else if (value is IConvertible && !(value is string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return "'" + HttpUtility.JavaScriptStringEncode(Convert.ToString(value, CultureInfo.InvariantCulture)) + "'";
        }

        #endregion

        #region Base class overrides

        /// <summary>
        /// Renders, in design mode, the design-time image; otherwise an element with the
        /// control's ClientID and the script that starts the widget on it when the page is ready.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Design mode is read from the site, as Control.DesignMode does on .NET; Mono's
            // Control.DesignMode always answers false.
            if (this.Site != null && this.Site.DesignMode)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, this.DesignTimeImgSrc);
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
                return;
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
            writer.RenderBeginTag(HtmlTextWriterTag.Script);
            writer.Write("$(function(){{$('#{0}').{1}({{{2}}});}});", this.ClientID, this.WidgetName, this.WriteOptions());
            writer.RenderEndTag();
        }

        /// <summary>
        /// Saves the control's state with that of its client events.
        /// </summary>
        protected override object SaveViewState()
        {
            object events = this._clientEvents == null ? null : ((IStateManager)this._clientEvents).SaveViewState();
            return new Pair(base.SaveViewState(), events);
        }

        /// <summary>
        /// Restores what SaveViewState saved.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            Pair state = savedState as Pair;
            if (state == null)
            {
                return;
            }
            base.LoadViewState(state.First);
            if (state.Second != null)
            {
                ((IStateManager)this.GetClientEventsObject()).LoadViewState(state.Second);
            }
        }

        /// <summary>
        /// Starts tracking the control's state and that of its client events.
        /// </summary>
        protected override void TrackViewState()
        {
            base.TrackViewState();
            if (this._clientEvents != null)
            {
                ((IStateManager)this._clientEvents).TrackViewState();
            }
        }

        #endregion
    }
}
