using System;
using System.Text;


namespace SCAN
{
    /// <summary>
    /// The SQL and CSV text for the export of the stored matching results (table ScanData), OK and
    /// NG rows of both matching screens.
    /// </summary>
    class Schedule
    {
        public static String table_name = "ScanData";
        private static String[] columns = { "WorkDate", "WorkTime", "PRILATOR", "ANINew", "TORNETIXLabel",
            "CustomerKanban", "CustomerLabelQRCode", "Qty", "Point", "Leader", "UserID", "OKNG" };

        public static String getSuccessWorkbookSql()
        {
            return "SELECT " + String.Join(",", columns) + " FROM " + table_name;
        }

        /// <summary>
        /// The leading "No" names the row number that the export puts ahead of the columns.
        /// </summary>
        public static StringBuilder getCsvHeaderColumnName(String delimiter)
        {
            return new StringBuilder("No" + delimiter + String.Join(delimiter, columns));
        }
    }
}
