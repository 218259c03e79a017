/*
 * Holds one unidentified scanned serial number with its date, time and user, and builds the SQL
 * text for its table. Column gives the database column names and DisplayColumnName the CSV header
 * labels. getSelectSql and getCsvHeaderColumnName list the same five fields in the same order,
 * Date, Time, Serial No, Status, User, with Status always NG for these rows. getRemoveExpireSql
 * deletes rows older than REMOVE_OLD_EXPIRED_BEFORE_DAY days.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace SCAN 
{
    class UnidentifySerialNo
    {
        public static List<UnidentifySerialNo> unidentifySerialNos { get; set; }
        public static String table_name = "Undetect_sno";
        /// <summary>
        /// Age in days used for the cutoff in getRemoveExpireSql.
        /// </summary>
        private static int REMOVE_OLD_EXPIRED_BEFORE_DAY = 10;

        public static class Column
        {

            public static String id = "id";
            public static String barcode_txt = "barcodetxt";
            public static String create_date = "create_date";
            public static String create_time = "create_time";
            public static String create_by = "create_by";
            public static String export = "export";

        }

        public static class DisplayColumnName
        {

            public static String id = "Id";
            public static String barcode_txt = "Serial No";
            public static String create_date = "Date";
            public static String create_time = "Time";
            public static String create_by = "User";
            public static String export = "Export";

        }
        public int Id { get; set; }
        public String Barcode_txt { get; set; }
        public String Create_date { get; set; }
        public String Create_time { get; set; }
        public String Create_by { get; set; }
        public int Export { get; set; }


        public UnidentifySerialNo(int Id, String barcode_txt, String create_date, String create_time,
       String create_by, int export)
        {
            this.Id = Id;
            this.Barcode_txt = barcode_txt;
            this.Create_date = create_date;
            this.Create_time = create_time;
            this.Create_by = create_by;
            this.Export = export;
        }

        /// <summary>
        /// Takes serial, date and time from the first three tokens, so token needs at least three
        /// elements; Id and Export keep their default of 0.
        /// </summary>
        public UnidentifySerialNo(String[] token, String user)
        {
            this.Barcode_txt = token[0];
            this.Create_date = token[1];
            this.Create_time = token[2];
            this.Create_by = user;
        }

        private static String escapeSqlValue(String value)
        {
            // Doubles each double quote so a value stays inside its quoted literal: AB"1 becomes
            // AB""1. Null passes through, and concatenation then puts nothing between the quotes.
            return value == null ? null : value.Replace("\"", "\"\"");
        }

        public StringBuilder getInsertSql()
        {
            // Only serial, date, time and user are given; id and export are not part of the
            // insert.
            StringBuilder sb = new StringBuilder
                (
                "INSERT INTO " + table_name + "("
                + UnidentifySerialNo.Column.barcode_txt + ","
                + UnidentifySerialNo.Column.create_date + ","
                + UnidentifySerialNo.Column.create_time + ","
                + UnidentifySerialNo.Column.create_by + " ) VALUES(\"" + escapeSqlValue(Barcode_txt) + "\",\"" + escapeSqlValue(Create_date) + "\",\""
                + escapeSqlValue(Create_time) + "\",\"" + escapeSqlValue(Create_by) + "\");"
                );
            return sb;

        }

        public static StringBuilder getSelectSql()
        {
            // Only rows whose export flag is 0 are selected.
            StringBuilder sb = new StringBuilder
                (
                "SELECT " + UnidentifySerialNo.Column.create_date
                + "," + UnidentifySerialNo.Column.create_time
                + "," + UnidentifySerialNo.Column.barcode_txt + ", 'NG',"
                + UnidentifySerialNo.Column.create_by + " FROM "
                + table_name + " WHERE "
                + UnidentifySerialNo.Column.export + "=0"
                );
            return sb;

        }

        public static StringBuilder getCsvHeaderColumnName(String delimiter)
        {
            StringBuilder sb = new StringBuilder
                (
                UnidentifySerialNo.DisplayColumnName.create_date
                + delimiter + UnidentifySerialNo.DisplayColumnName.create_time
                + delimiter + UnidentifySerialNo.DisplayColumnName.barcode_txt
                + delimiter + "Status" + delimiter + UnidentifySerialNo.DisplayColumnName.create_by
                );
            return sb;

        }

        public static String getRemoveExpireSql()
        {
            DateTime current_date = DateTime.Now;
            // The cutoff is the current date minus ten days, written as yyMMdd so it compares as a
            // six-digit number.
            current_date = current_date.AddDays(-1 * (REMOVE_OLD_EXPIRED_BEFORE_DAY));
            String text_date = current_date.ToString("yyMMdd");

            // Rows are deleted when create_date, cast to a number, is below the cutoff, which
            // orders correctly only when create_date holds the same yyMMdd digits.
            string sql = string.Format(@"  DELETE
                    FROM Undetect_sno 
                    WHERE CAST(create_date as decimal) < {0}
                    ", text_date);
            return sql;
        }
    }
}
