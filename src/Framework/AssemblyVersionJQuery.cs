using System;
using System.Resources;


namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Contains version information for Infragistics Web assemblies
    /// </summary>
    public class AssemblyVersionJQuery
    {
        /// <summary>
        /// Contains the last copyright year string
        /// </summary>
        public const string EndCopyrightYear = "2013";

        /// <summary>
        /// Contains the Infragistics Web Product name
        /// </summary>
        public const string ProductName = "Infragistics ASP.NET JQuery";

        /// <summary>
        /// Contains the satellite contract version
        /// </summary>
        public const string SatelliteContractVersion = "14.1.0.0";

        /// <summary>
        /// Contains the Infragistics Web Major/Minor version
        /// </summary>
        public const string MajorMinor = "14.1";

        /// <summary>
        /// Contains the Infragistics Web build number (20141)
        /// </summary>
        public const string Build = "20141";

        /// <summary>
        /// Contains the Infragistics Web revision number (2011)
        /// </summary>
        public const string Revision = "2011";

        internal const string PublicKeyToken = "7dd5c3163f2cd0cb";

        /// <summary>
        /// Contains the full version (14.1.20141.2011)
        /// </summary>
        public const string Version = "14.1.20141.2011";

        /// <summary>
        /// Built from Version and PublicKeyToken so the designer reference strings match this
        /// build.
        /// </summary>
        private const string DesignerAssemblyVersionString = "Version=" + Version + ", Culture=neutral, PublicKeyToken=" + PublicKeyToken;
        public const string CLRID = "4" ;

        public const string DesignerAssemblyName = "Fensarix.Web.jQuery.Design.v14.1, " + DesignerAssemblyVersionString;
    }

    /// <summary>
    /// Marks a property as an option for the client widget. With no name given, OptionName stays
    /// null.
    /// </summary>
    [global::System.AttributeUsage( global::System.AttributeTargets.Property, AllowMultiple = false, Inherited = true )]
    internal class WidgetOption : Attribute
    {
        private string _optionName;

        public WidgetOption()
        {
        }

        public WidgetOption( string optionName )
        {
            this._optionName = optionName;
        }

        public string OptionName
        {
            get { return this._optionName; }
        }
    }
}
