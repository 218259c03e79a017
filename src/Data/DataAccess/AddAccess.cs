/*
 * Builds SQL text for the ScanData table but does not run it. Each method returns a StringBuilder
 * for the caller to execute, as Form_LeaderScan does with SQLite.btSQLiteExecute. The two insert
 * overloads choose their column list by model type. Each value passes through
 * UpdateAccess.SqlValue in the same order as its column.
 */
using System;
using System.Text;
using SCAN.Data.DataModel;


namespace SCAN.Data.DataAccess
{
    public class AddAccess
    {

        /// <summary>
        /// Each read makes a new instance; the class holds no fields, so its methods can be called
        /// in any order.
        /// </summary>
        public static AddAccess Instant
        {
            get
            {
                return new AddAccess();
            }
        }


        /// <summary>
        /// Builds the insert of one 2 point result row; the 3 point columns stay empty.
        /// </summary>
        public StringBuilder getAddScanData(ModelDataKTX objModel)
        {
            StringBuilder mySql = new StringBuilder();
            // The values below must keep the order of this column list; swapping two lines would
            // put a value in the wrong column.
            mySql.Append("    insert into ScanData ([WorkDate], [WorkTime], [PRILATOR], [ANINew], [UserID], [OKNG]) values ( ");
            mySql.Append("     " + UpdateAccess.SqlValue(objModel.WorkDate));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.WorkTime));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.PRILATOR));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.ANINew));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.UserID));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.OKNG));
            mySql.Append("    ) ");
            return mySql;
        }

        /// <summary>
        /// Builds the insert of one 3 point result row; the 2 point columns stay empty.
        /// </summary>
        public StringBuilder getAddScanData(ModelDataTORNETIX objModel)
        {
            StringBuilder mySql = new StringBuilder();
            // Unlike the 2 point insert, WorkTime is not in this list.
            mySql.Append("    insert into ScanData ([WorkDate], [TORNETIXLabel], [CustomerKanban], [CustomerLabelQRCode], [Qty], [Point], [Leader], [UserID], [OKNG]) values ( ");
            mySql.Append("     " + UpdateAccess.SqlValue(objModel.WorkDate));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.TORNETIXLabel));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.CustomerKanban));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.CustomerLabelQRCode));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.Qty));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.Point));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.Leader));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.UserID));
            mySql.Append("    ," + UpdateAccess.SqlValue(objModel.OKNG));
            mySql.Append("    ) ");
            return mySql;
        }

        /// <summary>
        /// Builds the delete of the rows that the export wrote: Schedule.getSuccessWorkbookSql
        /// selects every result row, so every row goes.
        /// </summary>
        public StringBuilder getDeleteafterExport()
        {
            StringBuilder mySql = new StringBuilder();
            // With no where clause, this also removes any rows stored after the export's select
            // ran.
            mySql.Append("    delete from ScanData  ");
            return mySql;
        }

    }
}
