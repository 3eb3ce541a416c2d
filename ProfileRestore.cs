using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

/// <summary>
/// 还原: copies a backup file over the database that holds the record.
/// </summary>
internal sealed class ProfileUpdater
{
    internal ProfileUpdater(String path, Int32 recordId)
    {
        SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(new Record(recordId).ConnectionString());
        File.Copy(path, builder.DataSource, true);
    }
}

/// <summary>
/// 还原: attaches a data file and replaces the rows of each table of the database that holds the
/// record with the file's rows.
/// </summary>
internal sealed class ProfileInserter
{
    internal ProfileInserter(String path, Int32 recordId)
    {
        using (SqliteConnection connection = new SqliteConnection(new Record(recordId).ConnectionString()))
        {
            connection.Open();
            SqliteCommand command = new SqliteCommand("ATTACH DATABASE @p0 AS restore", connection);
            command.Parameters.AddWithValue("@p0", path);
            command.ExecuteNonQuery();
            DataTable tables = new DataTable();
            new SqliteDataAdapter("SELECT name FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'", connection).Fill(tables);
            foreach (DataRow dr in tables.Rows)
            {
                new SqliteCommand(String.Format("DELETE FROM main.[{0}]; INSERT INTO main.[{0}] SELECT * FROM restore.[{0}]", dr[0]), connection).ExecuteNonQuery();
            }
        }
    }
}
