/*
 * Abstract SQL back end: one call runs commands, the other returns rows.
 */
using System.Data;

namespace Utils.DataBase
{
    public abstract class DbSql
    {
        public abstract int ExecuteNonQuery(string query);

        public abstract DataTable ExecuteQuery(string query);
    }
}
