/*
 * Carries one result row, from matching or from leader approval, to
 * AddAccess.getAddScanData(ModelDataTORNETIX), which writes each property as text into the
 * ScanData column of the same name. Every field starts as empty text, so an unset field reads as
 * an empty string.
 */
namespace SCAN.Data.DataModel
{
    public class ModelDataTORNETIX
    {
        public ModelDataTORNETIX()
        {
        }

        private string _WorkDate = string.Empty;
        private string _TORNETIXLabel = string.Empty;
        private string _CustomerKanban = string.Empty;
        private string _CustomerLabelQRCode = string.Empty;
        /// <summary>
        /// Qty is text; Form_LeaderScan stores "1".
        /// </summary>
        private string _Qty = string.Empty;
        /// <summary>
        /// Point holds the value Form_LeaderScan receives, where "2" reopens 2 point matching and
        /// any other value reopens 3 point matching.
        /// </summary>
        private string _Point = string.Empty;
        private string _Leader = string.Empty;
        private string _UserID = string.Empty;
        /// <summary>
        /// GetAccess.getDuplicate counts a row only when this reads exactly OK, so an NG row never
        /// blocks a kanban.
        /// </summary>
        private string _OKNG = string.Empty;

        #region //Properties//

        public string WorkDate
        {
            get { return _WorkDate; }
            set { _WorkDate = value; }
        }
        public string TORNETIXLabel
        {
            get { return _TORNETIXLabel; }
            set { _TORNETIXLabel = value; }
        }
        public string CustomerKanban
        {
            get { return _CustomerKanban; }
            set { _CustomerKanban = value; }
        }
        public string CustomerLabelQRCode
        {
            get { return _CustomerLabelQRCode; }
            set { _CustomerLabelQRCode = value; }
        }
        public string Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }
        public string Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        public string Leader
        {
            get { return _Leader; }
            set { _Leader = value; }
        }
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public string OKNG
        {
            get { return _OKNG; }
            set { _OKNG = value; }
        }

        #endregion
    }
}
