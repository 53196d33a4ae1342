/*
 * Runs SQL text against an Access database file through the Jet OLE DB provider. The constructor
 * checks that the file exists and builds the connection string once. Each call then opens its own
 * connection and closes it on return, so nothing stays open between queries.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Utils.DataBase
{
    public class OleDbSql : DbSql
    {
        private readonly string vConnectionString;

        public OleDbSql(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("La base de données n'existe pas", path);
            }
            vConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
        }

        public override int ExecuteNonQuery(string query)
        {
            using (OleDbConnection vConnection = new OleDbConnection(vConnectionString))
            {
                vConnection.Open();
                return new OleDbCommand(query, vConnection).ExecuteNonQuery();
            }
        }

        public override DataTable ExecuteQuery(string query)
        {
            DataTable vTable = new DataTable();
            using (OleDbConnection vConnection = new OleDbConnection(vConnectionString))
            {
                vConnection.Open();
                using (OleDbDataReader vReader = new OleDbCommand(query, vConnection).ExecuteReader())
                {
                    // Columns are built from the reader's schema before any row is read, so a
                    // query returning no rows still yields a table with named, typed columns.
                    for (int i = 0; i < vReader.FieldCount; i++)
                    {
                        vTable.Columns.Add(vReader.GetName(i), vReader.GetFieldType(i));
                    }
                    while (vReader.Read())
                    {
                        object[] vRow = new object[vReader.FieldCount];
                        vReader.GetValues(vRow);
                        vTable.Rows.Add(vRow);
                    }
                }
            }
            return vTable;
        }
    }
}
