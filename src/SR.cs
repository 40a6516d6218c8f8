using System;
using System.Resources;

namespace Infragistics.Web.UI
{
    /// <summary>
    /// Reads the library's strings from the resource bases listed in
    /// FrameworkAssemblyRef.BaseResourceName, in that order.
    /// </summary>
    internal static class SR
    {
        private static readonly ResourceManager[] _managers = CreateManagers();

        private static ResourceManager[] CreateManagers()
        {
            string[] names = FrameworkAssemblyRef.BaseResourceName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            ResourceManager[] managers = new ResourceManager[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                managers[i] = new ResourceManager(names[i], typeof(SR).Assembly);
            }
            return managers;
        }

        /// <summary>
        /// Returns the first string found under <paramref name="key"/>, or null when none holds it.
        /// </summary>
        public static string GetString(string key)
        {
            foreach (ResourceManager manager in _managers)
            {
                string value = manager.GetString(key);
                if (value != null)
                {
                    return value;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// A description whose text is looked up through SR, falling back to the key.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string key)
            : base(key)
        {
        }

        public override string Description
        {
            get { return SR.GetString(this.DescriptionValue) ?? this.DescriptionValue; }
        }
    }

    /// <summary>
    /// A category whose text is looked up through SR, falling back to the key.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        public LocalizedCategoryAttribute(string key)
            : base(key)
        {
        }

        protected override string GetLocalizedString(string value)
        {
            return SR.GetString(value) ?? value;
        }
    }
}
