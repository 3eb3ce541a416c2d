/*
 * Runs SQLite statements against the one connection string held in a static field, which
 * SetConnectionString must fill before any Query or Execute. Each call opens its own connection
 * and disposes it when done, and CreateCommand binds the values array by position to @p0, @p1 and
 * so on.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

/// <summary>
/// 数据库访问: one connection per call, values passed as parameters @p0, @p1 ...
/// </summary>
internal static class Database
{
    private static String _connectionString;

    internal static String GetConnectionString()
    {
        return _connectionString;
    }

    internal static void SetConnectionString(String connectionString)
    {
        _connectionString = connectionString;
    }

    private static SqliteCommand CreateCommand(SqliteConnection connection, String sql, Object[] values)
    {
        SqliteCommand command = new SqliteCommand(sql, connection);
        for (Int32 i = 0; i < values.Length; i++)
        {
            // Names follow array position, so the SQL writes @p0 for values[0]; a name may appear
            // more than once in the text and binds the same value each time.
            command.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return command;
    }

    internal static DataSet Query(String sql, params Object[] values)
    {
        DataSet ds = new DataSet();
        using (SqliteConnection connection = new SqliteConnection(_connectionString))
        using (SqliteDataAdapter adapter = new SqliteDataAdapter(CreateCommand(connection, sql, values)))
        {
            // Fill opens and closes the connection itself, which is why Query never calls Open.
            adapter.Fill(ds);
        }
        return ds;
    }

    internal static Boolean HasRows(DataSet ds)
    {
        return ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;
    }

    internal static Int32 Execute(String sql, params Object[] values)
    {
        using (SqliteConnection connection = new SqliteConnection(_connectionString))
        {
            connection.Open();
            using (SqliteCommand command = CreateCommand(connection, sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Doubles single quotes, for the SQL that builds its own strings.
    /// </summary>
    internal static String Escape(String text)
    {
        return text.Replace("'", "''");
    }
}
