/*
 * Keeps one user's ID, names and birth date, loaded from or written to a MySQL Users table and
 * mirrored as string values under a registry key. Register, Search and Fill set the fields through
 * the database. Register and a successful Search then copy them to the registry, while Fill does
 * not. GetRegistryUser builds a copy from the registry values alone. AddReport writes a Reports
 * row tagged with whatever ID the instance holds at that moment. Every database call opens and
 * closes its own connection.
 */
using System;
using Microsoft.Win32;
using MySql.Data.MySqlClient;

namespace PhoenixUserManager.Class
{
    /// <summary>
    /// Un utilisateur de la base distante, gardé aussi dans la base de registre (clé Software\maDLL).
    /// </summary>
    public class UserManager
    {
        private readonly string vRegistryKey;
        private readonly string vConnectionString;
        private int vID;
        private string vLastName;
        private string vFirstName;
        private DateTime vBirth;

        public UserManager(string maDLL, string password, string hostName, string dbName, string user)
        {
            // Full path under HKEY_CURRENT_USER, in the form Registry.GetValue and SetValue
            // accept; for example maDLL "X" gives HKEY_CURRENT_USER\Software\X.
            vRegistryKey = @"HKEY_CURRENT_USER\Software\" + maDLL;
            // Built once here; every database method opens a fresh MySqlConnection from this
            // string.
            vConnectionString = new MySqlConnectionStringBuilder { Server = hostName, Database = dbName, UserID = user, Password = password }.ToString();
        }

        public string FullNameAndBirth
        {
            get
            {
                // The date follows the dd/MM/yyyy pattern. Before any load, the names are null,
                // which concatenate as empty text, and the date is DateTime's default.
                return vFirstName + " " + vLastName + " (né(e) le " + vBirth.ToString("dd/MM/yyyy") + ")";
            }
        }

        public bool RegistryContainsUser()
        {
            // Only the ID value is checked, so the other three values may still be absent.
            // GetValue gives null here both when the key is missing and when the value is missing.
            return Registry.GetValue(vRegistryKey, "ID", null) != null;
        }

        public UserManager GetRegistryUser()
        {
            // MemberwiseClone carries over the registry key and connection string, so the copy can
            // reach the same database while this instance's own fields stay untouched.
            UserManager vUser = (UserManager)MemberwiseClone();
            vUser.vID = GetIDInRegistry();
            vUser.vLastName = (string)Registry.GetValue(vRegistryKey, "LastName", "");
            vUser.vFirstName = (string)Registry.GetValue(vRegistryKey, "FirstName", "");
            // Birth is read back from the yyyy-MM-dd text that SaveInRegistry writes; when the
            // value is absent, the fallback parses to DateTime.MinValue.
            vUser.vBirth = DateTime.Parse((string)Registry.GetValue(vRegistryKey, "Birth", "0001-01-01"));
            return vUser;
        }

        public int GetIDInRegistry()
        {
            // The ID is stored as text and parsed here, so a stored "42" gives 42; a missing ID
            // value falls back to 0.
            return Convert.ToInt32(Registry.GetValue(vRegistryKey, "ID", 0));
        }

        /// <summary>
        /// Charge l'utilisateur id de la base distante; ArgumentException s'il n'y est pas.
        /// </summary>
        public void Fill(int id)
        {
            // Find overwrites all four fields on a hit and leaves them unchanged on a miss;
            // nothing is written to the registry.
            if (!Find("SELECT ID, LastName, FirstName, Birth FROM Users WHERE ID = @ID;", new MySqlParameter("@ID", id)))
            {
                throw new ArgumentException("Aucun utilisateur n'a l'identifiant " + id, "id");
            }
        }

        /// <summary>
        /// Inscrit l'utilisateur dans la base distante et le garde dans la base de registre.
        /// </summary>
        public void Register(string lastName, string firstName, DateTime birth)
        {
            using (MySqlConnection vConnection = new MySqlConnection(vConnectionString))
            {
                vConnection.Open();
                MySqlCommand vCommand = new MySqlCommand("INSERT INTO Users (LastName, FirstName, Birth) VALUES (@LastName, @FirstName, @Birth);", vConnection);
                vCommand.Parameters.AddWithValue("@LastName", lastName);
                vCommand.Parameters.AddWithValue("@FirstName", firstName);
                // Only the date part is stored, so a birth at 14:30 is saved as midnight of that
                // day, which is the same form Search compares against.
                vCommand.Parameters.AddWithValue("@Birth", birth.Date);
                vCommand.ExecuteNonQuery();
                // LastInsertedId is the generated key of the row just inserted, narrowed from long
                // to int. The fields and registry are set only after the insert returns, so a
                // failing insert leaves them as they were.
                vID = (int)vCommand.LastInsertedId;
            }
            vLastName = lastName;
            vFirstName = firstName;
            vBirth = birth.Date;
            SaveInRegistry();
        }

        /// <summary>
        /// Cherche l'utilisateur dans la base distante; trouvé, il est gardé de nouveau dans la base de registre.
        /// </summary>
        public bool Search(string lastName, string firstName, DateTime birth)
        {
            // Matches all three values exactly, with birth cut to its date; when several rows
            // match, only the first row read is kept.
            bool vFound = Find("SELECT ID, LastName, FirstName, Birth FROM Users WHERE LastName = @LastName AND FirstName = @FirstName AND Birth = @Birth;",
                new MySqlParameter("@LastName", lastName), new MySqlParameter("@FirstName", firstName), new MySqlParameter("@Birth", birth.Date));
            // A hit replaces whatever user the registry held before; a miss leaves both the
            // registry and the fields unchanged.
            if (vFound)
            {
                SaveInRegistry();
            }
            return vFound;
        }

        /// <summary>
        /// Envoie un rapport de cet utilisateur au développeur.
        /// </summary>
        public void AddReport(string text)
        {
            using (MySqlConnection vConnection = new MySqlConnection(vConnectionString))
            {
                vConnection.Open();
                MySqlCommand vCommand = new MySqlCommand("INSERT INTO Reports (UserID, ReportDate, Text) VALUES (@UserID, NOW(), @Text);", vConnection);
                // The report is tied to the current vID, which stays 0 until the user is loaded;
                // the date comes from the server clock through NOW().
                vCommand.Parameters.AddWithValue("@UserID", vID);
                vCommand.Parameters.AddWithValue("@Text", text);
                vCommand.ExecuteNonQuery();
            }
        }

        private bool Find(string query, params MySqlParameter[] parameters)
        {
            using (MySqlConnection vConnection = new MySqlConnection(vConnectionString))
            {
                vConnection.Open();
                MySqlCommand vCommand = new MySqlCommand(query, vConnection);
                vCommand.Parameters.AddRange(parameters);
                using (MySqlDataReader vReader = vCommand.ExecuteReader())
                {
                    // Only the first row is read. Columns 0 to 3 must follow the ID, LastName,
                    // FirstName, Birth order used in both SELECT statements.
                    if (!vReader.Read())
                    {
                        return false;
                    }
                    vID = vReader.GetInt32(0);
                    vLastName = vReader.GetString(1);
                    vFirstName = vReader.GetString(2);
                    vBirth = vReader.GetDateTime(3);
                    return true;
                }
            }
        }

        private void SaveInRegistry()
        {
            // Every value is written as a string, which GetIDInRegistry and GetRegistryUser parse
            // back. SetValue creates the key if it does not exist yet.
            Registry.SetValue(vRegistryKey, "ID", vID.ToString());
            Registry.SetValue(vRegistryKey, "LastName", vLastName);
            Registry.SetValue(vRegistryKey, "FirstName", vFirstName);
            Registry.SetValue(vRegistryKey, "Birth", vBirth.ToString("yyyy-MM-dd"));
        }
    }
}
