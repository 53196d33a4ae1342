// Stand-in for the Jet engine, which Mono's System.Data.OleDb lacks ("OleDb is not implemented").
// Only the OleDb classes that Utils.DataBase.OleDbSql calls, handing on to Microsoft.Data.Sqlite:
// the .mdb file named by "Data Source" is an SQLite file made from src/GestionPatient.sql.
// An SQLite error comes out as OleDbException, as the Jet provider's would.
using System;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbException : Exception
    {
        public OleDbException(SqliteException inner) : base(inner.Message, inner)
        {
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // Only the Data Source key is read here. The real OleDbConnection uses the Provider
            // key to choose the OLE DB provider, while this stub opens the file with SQLite
            // whatever provider is named.
            DbConnectionStringBuilder vJet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = (string)vJet["Data Source"], Mode = SqliteOpenMode.ReadWrite }.ToString());
        }

        public void Open()
        {
            try
            {
                Sqlite.Open();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class OleDbCommand
    {
        private readonly SqliteCommand vCommand;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            vCommand = new SqliteCommand(commandText, connection.Sqlite);
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return vCommand.ExecuteNonQuery();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            try
            {
                return new OleDbDataReader(vCommand.ExecuteReader());
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader vReader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            vReader = reader;
        }

        public int FieldCount
        {
            get
            {
                return vReader.FieldCount;
            }
        }

        public string GetName(int ordinal)
        {
            return vReader.GetName(ordinal);
        }

        public Type GetFieldType(int ordinal)
        {
            return vReader.GetFieldType(ordinal);
        }

        public int GetValues(object[] values)
        {
            return vReader.GetValues(values);
        }

        public bool Read()
        {
            try
            {
                return vReader.Read();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        public void Dispose()
        {
            vReader.Dispose();
        }
    }
}
