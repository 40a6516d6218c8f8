using System;

namespace Infragistics.Web.UI.jQuery.DesignerFx
{
    /// <summary>
    /// Class to hold changeable properties.
    /// </summary>
    public class ConfigSettings
    {
        private const string settingsRegPath = FrameworkAssemblyRef.naKeyString;
        private bool displayJQueryFilesImportMessage = true;

        /// <summary>
        /// Constructors
        /// </summary>
        public ConfigSettings()
        {
        }

        /// <summary>
        /// Loads the registry settings from the config store.
        /// </summary>
        /// <returns>True if load was successful</returns>
        public bool Load()
        {
            // The read looks where Save writes: ClassesRoot first, then CurrentUser. If a key along
            // the path is missing, the method returns false and keeps the current setting.
            Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey( settingsRegPath );
            if ( rkey == null )
            {
                rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( settingsRegPath );
            }
            if ( rkey == null )
            {
                return false;
            }

            Microsoft.Win32.RegistryKey subVersionKey = rkey.OpenSubKey( "Version14.1" );
            rkey.Close();
            if ( subVersionKey == null )
            {
                return false;
            }

            Microsoft.Win32.RegistryKey configKey = subVersionKey.OpenSubKey( "Settings" );
            subVersionKey.Close();
            if ( configKey == null )
            {
                return false;
            }

            object val = configKey.GetValue( "DisplayImportJQueryFilesMessage" );
            configKey.Close();
            if ( val != null )
            {
                // Any value other than "true", in any letter case, is read as false.
                if ( val.ToString().ToLower() == "true" )
                {
                    this.DisplayJQueryFilesImportMessage = true;
                }
                else
                {
                    this.DisplayJQueryFilesImportMessage = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Save the registry settings to the config store.
        /// </summary>
        /// <returns>True if save was successful</returns>
        public bool Save()
        {
            Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey( settingsRegPath, true );
            if ( rkey == null )
            {
                // If the path is not writable under ClassesRoot, the key is created under
                // CurrentUser instead, where Load looks next.
                rkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( settingsRegPath );
                if ( rkey == null )
                {
                    return false;
                }
            }

            Microsoft.Win32.RegistryKey subVersionKey = rkey.OpenSubKey( "Version14.1", true );
            if ( subVersionKey == null )
            {
                subVersionKey = rkey.CreateSubKey( "Version14.1" );
                if ( subVersionKey == null )
                {
                    rkey.Close();
                    return false;
                }
            }
            rkey.Close();

            Microsoft.Win32.RegistryKey configKey = subVersionKey.OpenSubKey( "Settings", true );
            if ( configKey == null )
            {
                configKey = subVersionKey.CreateSubKey( "Settings" );
                if ( configKey == null )
                {
                    subVersionKey.Close();
                    return false;
                }
            }
            subVersionKey.Close();

            // The bool is stored through SetValue and read back by Load from its string form,
            // which must compare equal to "true".
            configKey.SetValue( "DisplayImportJQueryFilesMessage", this.DisplayJQueryFilesImportMessage );
            configKey.Close();
            return true;
        }

        /// <summary>
        /// Gets and sets if the dialog is enabled.
        /// </summary>
        public bool DisplayJQueryFilesImportMessage
        {
            get { return this.displayJQueryFilesImportMessage; }
            set { this.displayJQueryFilesImportMessage = value; }
        }
    }
}
