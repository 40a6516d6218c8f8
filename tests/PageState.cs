using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.UI;
using Xunit;

namespace JQueryControls.Tests
{
    /// <summary>
    /// Does to a control what a page does: renders it, and tracks, saves (through the page's
    /// formatter) and loads its view state.
    /// </summary>
    internal static class PageState
    {
        private const BindingFlags Protected = BindingFlags.NonPublic | BindingFlags.Instance;

        public static string Render(Control control)
        {
            StringWriter writer = new StringWriter();
            control.RenderControl(new HtmlTextWriter(writer));
            return writer.ToString();
        }

        /// <summary>
        /// The options that the rendered script passes to the widget started on the control.
        /// </summary>
        public static string Options(Control control, string widget)
        {
            string html = Render(control);
            Match match = Regex.Match(html, @"\$\(function\(\)\{\$\('#" + control.ClientID + @"'\)\." + widget + @"\(\{(.*)\}\);\}\);");
            Assert.True(match.Success, html);
            return match.Groups[1].Value;
        }

        public static void Track(Control control)
        {
            typeof(Control).GetMethod("TrackViewState", Protected).Invoke(control, null);
        }

        /// <summary>
        /// Saves the view state of <paramref name="control"/> as a page would, and loads it into
        /// <paramref name="next"/>, the same control on the postback.
        /// </summary>
        public static T PostBack<T>(T control, T next) where T : Control
        {
            object state = typeof(Control).GetMethod("SaveViewState", Protected).Invoke(control, null);
            LosFormatter formatter = new LosFormatter();
            StringWriter writer = new StringWriter();
            formatter.Serialize(writer, state);
            Track(next);
            typeof(Control).GetMethod("LoadViewState", Protected).Invoke(next, new object[] { formatter.Deserialize(writer.ToString()) });
            return next;
        }
    }
}
