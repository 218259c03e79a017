/*
 * Plain settings holder for a host: four address fields HostIP1 to HostIP4, plus Port and Dm, each
 * a string read and written directly through its property with no checks or conversion.
 */
namespace SCAN.Data.DataModel
{
    public class HostModel
    {
        public HostModel()
        {
        }

        /// <summary>
        /// Every field starts as an empty string, so a new instance returns empty text, not null,
        /// until a property is set.
        /// </summary>
        private string _HostIP1 = string.Empty;
        private string _HostIP2 = string.Empty;
        private string _HostIP3 = string.Empty;
        private string _HostIP4 = string.Empty;
        private string _Port = string.Empty;
        private string _Dm = string.Empty;

        #region //Properties//

        public string HostIP1
        {
            get { return _HostIP1; }
            set { _HostIP1 = value; }
        }
        public string HostIP2
        {
            get { return _HostIP2; }
            set { _HostIP2 = value; }
        }
        public string HostIP3
        {
            get { return _HostIP3; }
            set { _HostIP3 = value; }
        }
        public string HostIP4
        {
            get { return _HostIP4; }
            set { _HostIP4 = value; }
        }
        public string Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
        public string Dm
        {
            get { return _Dm; }
            set { _Dm = value; }
        }

        #endregion
    }
}
