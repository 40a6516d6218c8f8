using System;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Names the arguments, and their types, that a client event handler receives.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ClientSideEventArgumentsAttribute : Attribute
    {
        private string[] _arguments;

        public ClientSideEventArgumentsAttribute(params string[] arguments)
        {
            this._arguments = arguments;
        }

        /// <summary>
        /// The names and types, in pairs.
        /// </summary>
        public string[] Arguments
        {
            get { return this._arguments; }
        }
    }

    /// <summary>
    /// Tells a designer whether editing the property switches to the design view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class SwitchToDesignViewAttribute : Attribute
    {
        private bool _switchToDesignView;

        public SwitchToDesignViewAttribute(bool switchToDesignView)
        {
            this._switchToDesignView = switchToDesignView;
        }

        public bool SwitchToDesignView
        {
            get { return this._switchToDesignView; }
        }
    }
}
