/*
 * Reads the settings, the stored result rows and the user list through SqliteDb.query. That call
 * opens the file named by Form_Login's DB_FILE, so none of these methods works before the login
 * screen has loaded. Each method fills a list with one string array per row, columns in the order
 * of its select, and reads cells by position. Counts come back as text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SCAN.Data.DataModel;
using SCAN.lib;


namespace SCAN.Data.DataAccess
{
    public class GetAccess
    {

        public static GetAccess Instant
        {
            get
            {
                return new GetAccess();
            }
        }


        /// <summary>
        /// Reads the settings row whose key is 'hostplc'; a new HostModel when there is none.
        /// </summary>
        public HostModel getHost()
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("    select [HostIP1], [HostIP2], [HostIP3], [HostIP4], [PORT], [DM] ");
            mySql.Append("    from Setting where Key = 'hostplc'  ");
            List<string[]> rows = new List<string[]>();
            SqliteDb.query(mySql.ToString(), ref rows);

            HostModel objHostModel = new HostModel();
            // With no settings row, every field keeps the HostModel's own default.
            if (rows.Count == 0) return objHostModel;
            // The indexes follow the select list: 0 to 3 are the IP parts, 4 is the port and 5 is
            // DM.
            objHostModel.HostIP1 = rows[0][0];
            objHostModel.HostIP2 = rows[0][1];
            objHostModel.HostIP3 = rows[0][2];
            objHostModel.HostIP4 = rows[0][3];
            objHostModel.Port = rows[0][4];
            objHostModel.Dm = rows[0][5];
            return objHostModel;
        }

        /// <summary>
        /// The number of stored result rows, as text.
        /// </summary>
        public string getreport()
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("    select count(*) from ScanData  ");
            List<string[]> rows = new List<string[]>();
            SqliteDb.query(mySql.ToString(), ref rows);
            // count(*) always yields one row, so row 0 exists even for an empty table, where the
            // text is "0".
            return rows[0][0];
        }

        /// <summary>
        /// The number of OK rows with this customer kanban, as text; "0" when none.
        /// </summary>
        public string getDuplicate(string kanban)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("    select count(*) from ScanData ");
            // Only OK rows count, so NG rows stored by leader approval never make a kanban a
            // duplicate.
            mySql.Append("    where [CustomerKanban] = @p0 and [OKNG] = 'OK'  ");
            List<string[]> rows = new List<string[]>();
            SqliteDb.query(mySql.ToString(), ref rows, kanban);
            return rows[0][0];
        }

        /// <summary>
        /// Reads the Users table into Users.GetInstance(), keyed by user ID.
        /// </summary>
        public void getUsers()
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("    select [No], [Uid], [Password], [Fullname], [Role] from Users  ");
            List<string[]> rows = new List<string[]>();
            SqliteDb.query(mySql.ToString(), ref rows);

            // The list is emptied first, so users removed from the table stop being accepted.
            Users.GetInstance().Clear();
            foreach (string[] row in rows)
            {
                Users.User user = new Users.User();
                user.No = row[0];
                user.Uid = row[1];
                user.Password = row[2];
                user.Fullname = row[3];
                user.Role = row[4];
                Users.GetInstance()[user.Uid] = user;
            }
        }

    }
}
