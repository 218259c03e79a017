using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Bt.FileLib;

namespace SCAN.lib
{
    /// <summary>
    /// The program's SQLite database, through the terminal's SQLite.
    /// </summary>
    public class SqliteDb
    {
        /// <summary>
        /// Returns the handle of the database file. A file that does not exist yet is created with
        /// the tables of schema.sql, which ships beside the program.
        /// </summary>
        public static Int32 openDB(string file)
        {
            bool isNew = !File.Exists(file);
            Int32 db = SQLite.btSQLiteOpen(file);
            if (isNew)
            {
                string schema = Path.Combine(Path.GetDirectoryName(typeof(SqliteDb).Assembly.Location), "schema.sql");
                SQLite.btSQLiteExecute(db, new StringBuilder(File.ReadAllText(schema)));
            }
            return db;
        }

        /// <summary>
        /// Adds one string[] a row of the program's database. values[i] is bound to @p{i}.
        /// </summary>
        public static void query(String sql, ref List<string[]> results, params object[] values)
        {
            Int32 db = openDB(Form_Login._Form_LoginInstance.DB_FILE);
            results.AddRange(SQLite.btSQLiteQuery(db, sql, values));
        }
    }
}
