/*
 * Carries one 2 point result row to AddAccess.getAddScanData(ModelDataKTX), which copies each
 * property into the ScanData column of the same name; every value is text.
 */
namespace SCAN.Data.DataModel
{
    public class ModelDataKTX
    {
        public ModelDataKTX()
        {
        }

        /// <summary>
        /// Every field starts as empty text, so a property that is never set reads as an empty
        /// string rather than null.
        /// </summary>
        private string _WorkDate = string.Empty;
        private string _WorkTime = string.Empty;
        private string _PRILATOR = string.Empty;
        private string _ANINew = string.Empty;
        private string _UserID = string.Empty;
        private string _OKNG = string.Empty;

        #region //Properties//

        public string WorkDate
        {
            get { return _WorkDate; }
            set { _WorkDate = value; }
        }
        public string WorkTime
        {
            get { return _WorkTime; }
            set { _WorkTime = value; }
        }
        public string PRILATOR
        {
            get { return _PRILATOR; }
            set { _PRILATOR = value; }
        }
        public string ANINew
        {
            get { return _ANINew; }
            set { _ANINew = value; }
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
