using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace PhoenixDLL.Class
{
    public static class RegistryManager
    {
        public const string KeyName = @"HKEY_CURRENT_USER\Software\Phoenix Suite\Options";

        /// <summary>
        /// Valeurs des options tant que la base de registre ne les tient pas.
        /// </summary>
        public static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            { "Path", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GestionPatient.mdb") },
            { "IsFirstInstance", "True" },
            { "LastDBSave", DateTime.Today.ToString("yyyy-MM-dd") },
            { "AutomaticDBSave", "True" },
            { "DeckVisible", "True" },
            { "DeckPosition", "LEFT" }
        };

        /// <summary>
        /// Ecrit dans la base de registre chaque option qui y manque, avec sa valeur par défaut.
        /// </summary>
        public static void ProcessRegistry()
        {
            foreach (KeyValuePair<string, string> vOption in Defaults)
            {
                if (Registry.GetValue(KeyName, vOption.Key, null) == null)
                {
                    Registry.SetValue(KeyName, vOption.Key, vOption.Value);
                }
            }
        }
    }
}
