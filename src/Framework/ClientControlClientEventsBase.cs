using System;
using System.Collections;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Base class for all client events objects.
    /// Translates collections into a string for client options
    /// </summary>
    public abstract class ClientControlClientEventsBase : ClientObjectBase
    {
        #region Fields
        /// <summary>
        /// Not used by this class; each derived class registers its own names through AddNames.
        /// </summary>
        protected const int NumberOfProperties = 0;
        private ArrayList _nameList = new ArrayList();
        /// <summary>
        /// A handler value containing any of these characters is rejected, so only a bare function
        /// name reaches the script options, where it is written unquoted.
        /// </summary>
        static char[] _illegalChars = new char[] { ' ', ',', ';', ':', '\'', '"', '(', '[' };

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">The owner of the object</param>
        protected ClientControlClientEventsBase(ClientControlMain owner, bool trackViewState) : base( trackViewState)
        {
            // _control is inherited from ClientObjectBase; it is set here so the events object
            // knows its owning control.
            this._control = owner;

        }

        /// <summary>
        /// Appends in array order, so a name's position becomes the integer id that GetProperty and
        /// SetProperty use. Calling this twice would register duplicate names and shift nothing,
        /// but the extra entries would be serialized twice.
        /// </summary>
        protected void AddNames(string[] propNames)
        {
            for (int i=0;i<propNames.Length;i++)
            {
                this._nameList.Add(propNames[i]);
            }
        }
        #endregion

        #region Base class overrides

        /// <summary>
        /// The list's order must match the id constants of the derived class; GetProperty and
        /// SetProperty index into it directly.
        /// </summary>
        protected virtual ArrayList GetClientEventNameList()
        {
            return _nameList;
        }

        /// <summary>
        /// Provides a method to get the properties from the derived classes
        /// </summary>
        /// <param name="id">The ID of the property to retrieve - set in the constructor of the derived class</param>
        /// <returns>string</returns>
        protected string GetProperty(int id)
        {
            ArrayList nameList = GetClientEventNameList();
            // Ids outside the registered range throw instead of reading an unrelated state key.
            if (id >= nameList.Count || id<0)
            {
                throw new ArgumentException(string.Format(SR.GetString("LE_CE_GetProperty"), id));
            }

            // An unset event reads as an empty string, never null, which IsEmpty and ToOption rely
            // on.
            return this.GetValue((string)nameList[id], string.Empty);
        }

        /// <summary>
        /// Sets the property from the derived classes
        /// </summary>
        /// <param name="id">The ID of the property to set - sets in the constructor of the derived class</param>
        /// <param name="value">The value to set. Automatically calls the </param>
        protected void SetProperty(int id, string value)
        {
            ArrayList nameList = GetClientEventNameList();
            // The id is checked before the value, so a bad id throws even when the value is also
            // bad.
            if (id >= nameList.Count || id < 0)
            {
                throw new ArgumentException(string.Format(SR.GetString("LE_CE_SetProperty"), id));
            }
            // Remove any white space at the start and end of the string as jQuery can't handle it
            value = value.Trim();

            // Checked after trimming, so leading or trailing spaces are accepted while an inner
            // space is rejected. A null value throws at Trim before this check.
            if (value.IndexOfAny(_illegalChars) >= 0)
                throw new ArgumentException(SR.GetString("LE_CE_InvalidChars"), value);

            // An empty string is stored as is and is later treated as "not set".
            this.SetValue((string)nameList[id], value);
        }

        /// <summary>
        /// Returns true when none of the client events is set.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                ArrayList nameList = GetClientEventNameList();
                // Iterates from the last id down to 0 and stops at the first non-empty handler.
                int count = nameList.Count; // No need to put into the loop because if changes so does the loop condition
                while (count-- > 0)
                {
                    // A handler counts as set only when its stored text is non-empty; an empty
                    // list makes the object empty.
                    if (GetProperty(count).Length > 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        ///  Translates the values of the properties in the object to a string in the form:
        ///[option]:[value],[option]:[value],etc.
        /// </summary>
        protected override string ToOption()
        {
            // Returns nothing at all when no handler is set, so the owner can omit the
            // clientEvents option entirely.
            if (this.IsEmpty)
            {
                return string.Empty;
            }

            Type type = this.GetType();
            string options = string.Empty;
            foreach (string clientEvent in GetClientEventNameList())
            {
                // Reads through the public property found by reflection, so every registered name
                // must match a public property of the concrete class exactly, or GetProperty
                // returns null and this throws.
                string val = type.GetProperty(clientEvent).GetValue(this, null).ToString();
                if (!String.IsNullOrEmpty(val))
                {
                    if (options.Length > 0)
                    {
                        options += ",";
                    }
                    // The first letter is lower-cased for the client option name, e.g.
                    // "BookmarkHit" with value "onHit" becomes "bookmarkHit:onHit".
                    options += String.Format("{0}:{1}", clientEvent[0].ToString().ToLower() + clientEvent.Substring(1), val);
                }
            }
            return options;

        }
        /// <summary>
        /// Returns an empty string when no client event is set, otherwise a "has data" text.
        /// </summary>
        public override string ToString()
        {
            if (this.IsEmpty)
            {
                return string.Empty;
            }
            // Falls back to a fixed text when the resource lookup yields null.
            string str = SR.GetString("LD_HasData");
            if (str != null)
            {
                return str;
            }
            return "(Has Data)";
        }
        #endregion
    }
}
