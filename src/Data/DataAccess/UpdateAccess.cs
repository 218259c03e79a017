/*
 * Builds, without running it, an SQL UPDATE that writes a host model's four IP fields, port and DM
 * into the Setting row keyed hostplc, with each value passed through SqlValue for quoting.
 */
using System;
using System.Text;
using SCAN.Data.DataModel;


namespace SCAN.Data.DataAccess
{
    public class UpdateAccess
    {

        /// <summary>
        /// Each read returns a new instance; nothing is cached or shared between callers.
        /// </summary>
        public static UpdateAccess Instant
        {
            get
            {
                return new UpdateAccess();
            }
        }


        public StringBuilder getUpdateSetting(HostModel objHostModel)
        {
            StringBuilder mySql = new StringBuilder(); 
            mySql.Append("    update Setting set ");
            mySql.Append("     [HostIP1] = " + SqlValue(objHostModel.HostIP1));
            mySql.Append("    ,[HostIP2] =" + SqlValue(objHostModel.HostIP2));
            mySql.Append("    ,[HostIP3] =" + SqlValue(objHostModel.HostIP3));
            mySql.Append("    ,[HostIP4] =" + SqlValue(objHostModel.HostIP4));
            mySql.Append("    ,[PORT]  = " + SqlValue(objHostModel.Port));
            mySql.Append("    ,[DM]  = " + SqlValue(objHostModel.Dm));
            mySql.Append("    where Key = 'hostplc'  ");
            return mySql;
        }

        /// <summary>
        /// Null becomes the bare NULL keyword; any other value is wrapped in single quotes with
        /// inner quotes doubled, so O'Hara becomes 'O''Hara'.
        /// </summary>
        internal static string SqlValue(object value)
        {
            if (value == null) return "NULL";
            return "'" + value.ToString().Replace("'", "''") + "'";
        }
    
    }


    
}
