/*
 * Runs SQL against the ODBC source whose connection string general.db_location() returns. Queries
 * come back as a DataView, and commands report failure as text instead of throwing. DBNull_str
 * turns database nulls into a default string. Each query or command opens its own connection, so
 * nothing is shared between calls.
 */
using System;
using System.Data;
using System.Data.Odbc;
using SingleChannelECG;

namespace eJetMicro2CSharp
{
    /// <summary>
    /// Database helpers over the ODBC connection that general.db_location() names.
    /// </summary>
    public class DBfunc
    {
        /// <summary>
        /// An adapter built from a connection string creates its own connection, and Fill opens and
        /// closes it. Errors from Fill reach the caller, unlike in DB_doCommand.
        /// </summary>
        public static DataView db_getDV(string sql)
        {
            DataTable table = new DataTable();
            using (OdbcDataAdapter adapter = new OdbcDataAdapter(sql, general.db_location()))
            {
                adapter.Fill(table);
            }
            return table.DefaultView;
        }

        /// <summary>
        /// Returns "" on success, otherwise the error text.
        /// </summary>
        public static string DB_doCommand(string sql)
        {
            // Failures from opening the connection or from running the statement are all caught,
            // so callers test the result against "".
            try
            {
                using (OdbcConnection conn = new OdbcConnection(general.db_location()))
                {
                    conn.Open();
                    new OdbcCommand(sql, conn).ExecuteNonQuery();
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string DBNull_str(object value, string dflt = "")
        {
            // Example: DBNull.Value with dflt "-" gives "-", while 0 gives "0".
            return (value == null || value == DBNull.Value) ? dflt : value.ToString();
        }
    }
}
