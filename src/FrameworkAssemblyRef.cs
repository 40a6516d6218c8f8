/*
 * Holds shared string constants: a semicolon-separated list of resource base names, a settings key
 * path and a designer type reference. It also exposes IsDebug, which reports the debugging flag of
 * the current request.
 */
using System;

using Infragistics.Web.UI;
using System.Web;

namespace Infragistics.Web.UI
{
    /// <summary>
    /// Defines contstants that reference the WebUI assembly names for designers in the server control DLLs.
    /// </summary>
    internal class FrameworkAssemblyRef
    {
        #region EditorControls

       
        
        #endregion // EditorControls

        #region Framework

    
        #endregion // Framework

        #region Shared

        /// <summary>
        /// The list ends with a semicolon, so splitting it on ';' yields an empty last entry unless
        /// empty entries are removed.
        /// </summary>
        public const string BaseResourceName = "Infragistics.Web.UI.Resources.FxStrings;Infragistics.Web.UI.Resources.FxStrings_runtime;Infragistics.Web.UI.Resources.FileUploadStrings;Infragistics.Web.UI.Resources.VideoPlayerStrings;";

        public const string naKeyString = @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR4x";
        #endregion // Shared

        #region Designer references
                
        public const string ClientSideEventEditor = "Infragistics.Web.UI.jQuery.Design.ClientSideEventEditor, Fensarix.Web.jQuery.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        #endregion // Designer references
        public static bool IsDebug
        {
            get
            {
                // Outside a request, for example at design time or on a background thread,
                // HttpContext.Current is null and IsDebug returns false.
                if (System.Web.HttpContext.Current == null)
                {
                    return false;
                }
                else
                {
                    return System.Web.HttpContext.Current.IsDebuggingEnabled;
                }
            }
        }
    }
}
