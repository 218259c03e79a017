// Stand-in for the handheld terminal's SQLite (Bt.FileLib.SQLite), which cannot be had here.
// It runs the SQL for real on Mono's Mono.Data.Sqlite; a handle stands for one open database file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace Bt.FileLib
{
    public class SQLite
    {
        private static Dictionary<string, int> handles = new Dictionary<string, int>();
        private static List<SqliteConnection> connections = new List<SqliteConnection>();

        /// <summary>
        /// Returns the handle of the database file, opening it (and creating the file) when it is
        /// not open yet. The terminal names files with backslashes; this machine's separator takes
        /// their place.
        /// </summary>
        public static int btSQLiteOpen(string file)
        {
            string path = file.Replace('\\', Path.DirectorySeparatorChar);
            int handle;
            if (handles.TryGetValue(path, out handle)) return handle;
            SqliteConnection connection = new SqliteConnection("Data Source=" + path);
            connection.Open();
            connections.Add(connection);
            handles[path] = connections.Count;
            return connections.Count;
        }

        /// <summary>
        /// Runs the statements and returns the number of rows they changed.
        /// </summary>
        public static int btSQLiteExecute(int handle, StringBuilder sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql.ToString(), connections[handle - 1]))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns one string[] a row, each value as text (NULL as empty text). values[i] is bound
        /// to the parameter @p{i}.
        /// </summary>
        public static List<string[]> btSQLiteQuery(int handle, string sql, object[] values)
        {
            List<string[]> rows = new List<string[]>();
            using (SqliteCommand command = new SqliteCommand(sql, connections[handle - 1]))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] row = new string[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = Convert.ToString(reader.GetValue(i));
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}
