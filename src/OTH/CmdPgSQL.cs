using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace OTH.ClsPostgres
{
    /// <summary>
    /// Runs SQL on the database of the connection string "HIS" in App.config. Values given after
    /// the SQL are sent as the parameters @p0, @p1, ...
    /// </summary>
    public static class CmdPgSQL
    {
        private static NpgsqlCommand Command(string sql, object[] values)
        {
            var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["HIS"].ConnectionString);
            connection.Open();
            var command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        public static DataTable GetDataTable(string sql, params object[] values)
        {
            using (var command = Command(sql, values))
            using (command.Connection)
            {
                var table = new DataTable();
                new NpgsqlDataAdapter(command).Fill(table);
                return table;
            }
        }

        public static void ExecuteSQL(string sql, params object[] values)
        {
            using (var command = Command(sql, values))
            using (command.Connection)
                command.ExecuteNonQuery();
        }

        /// <summary>The first column of the first row as text; "" when there is no row.</summary>
        public static string GetString(string sql, params object[] values)
        {
            using (var command = Command(sql, values))
            using (command.Connection)
                return Convert.ToString(command.ExecuteScalar());
        }
    }
}
