/*
 * Stores each option as a string value under RegistryManager.KeyName in the registry, converting
 * it on every get and set, with nothing cached. Read falls back to RegistryManager.Defaults when
 * the registry lacks the value. Write raises OptionChanged after each write, but only while
 * IsEventable is true. Instance and GetInstance return the same object, held in a static readonly
 * field.
 */
using System;
using Microsoft.Win32;

namespace PhoenixDLL.Class
{
    public enum DeckPosition
    {
        LEFT,
        RIGHT,
        TOP,
        BOTTOM
    }

    public delegate void OnOptionChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Options de la Phoenix Suite, gardées dans la base de registre (clé RegistryManager.KeyName).
    /// </summary>
    public class Options
    {
        private static readonly Options vInstance = new Options();
        /// <summary>
        /// Starts false, so no OptionChanged fires until a caller turns it on.
        /// </summary>
        private bool vIsEventable = false;

        public event OnOptionChangedHandler OptionChanged;

        public static Options Instance
        {
            get
            {
                return vInstance;
            }
        }

        public static Options GetInstance()
        {
            return vInstance;
        }

        public bool IsEventable
        {
            get
            {
                return vIsEventable;
            }
            set
            {
                vIsEventable = value;
            }
        }

        public string Path
        {
            get
            {
                return (string)Read("Path");
            }
            set
            {
                Write("Path", value);
            }
        }

        public bool IsFirstInstance
        {
            get
            {
                // Values are stored as the text of bool.ToString, True or False, which bool.Parse
                // reads back.
                return bool.Parse((string)Read("IsFirstInstance"));
            }
            set
            {
                Write("IsFirstInstance", value.ToString());
            }
        }

        public DateTime LastDBSave
        {
            get
            {
                return DateTime.Parse((string)Read("LastDBSave"));
            }
            set
            {
                // Only the date is kept, as yyyy-MM-dd; the time of day is lost and reads back as
                // midnight.
                Write("LastDBSave", value.ToString("yyyy-MM-dd"));
            }
        }

        public bool AutomaticDBSave
        {
            get
            {
                return bool.Parse((string)Read("AutomaticDBSave"));
            }
            set
            {
                Write("AutomaticDBSave", value.ToString());
            }
        }

        public bool DeckVisible
        {
            get
            {
                return bool.Parse((string)Read("DeckVisible"));
            }
            set
            {
                Write("DeckVisible", value.ToString());
            }
        }

        public DeckPosition DeckPosition
        {
            get
            {
                // Enum.Parse expects the member name as written by ToString, for example LEFT.
                return (DeckPosition)Enum.Parse(typeof(DeckPosition), (string)Read("DeckPosition"));
            }
            set
            {
                Write("DeckPosition", value.ToString());
            }
        }

        private object Read(string name)
        {
            return Registry.GetValue(RegistryManager.KeyName, name, null) ?? RegistryManager.Defaults[name];
        }

        private void Write(string name, string value)
        {
            Registry.SetValue(RegistryManager.KeyName, name, value);
            // Each setter writes and then notifies, so setting four options raises four events.
            if (vIsEventable && OptionChanged != null)
            {
                OptionChanged(this, EventArgs.Empty);
            }
        }
    }
}
