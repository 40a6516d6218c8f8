namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Implemented by objects and collections that write themselves as part of a widget's
    /// client options.
    /// </summary>
    public interface IJQueryOption
    {
        /// <summary>
        /// Returns the script text of the option, or an empty string when there is nothing to write.
        /// </summary>
        string ToOption();
    }
}
