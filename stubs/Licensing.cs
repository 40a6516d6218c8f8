// Stand-in for the maker's licensing, which can't be had: it only lets the controls' licensing
// attributes compile. Its provider never grants a licence.
using System;
using System.ComponentModel;

namespace Infragistics.Web.UI
{
    /// <summary>
    /// Stand-in: names the licensed product of a control.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class UltraLicenseAttribute : Attribute
    {
        private string _productName;

        public UltraLicenseAttribute(string productName)
        {
            this._productName = productName;
        }

        public string ProductName
        {
            get { return this._productName; }
        }
    }

    /// <summary>
    /// Stand-in: a licence provider that always refuses.
    /// </summary>
    public sealed class UltraLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (allowExceptions)
            {
                throw new LicenseException(type, instance);
            }
            return null;
        }
    }
}
