// Stand-in for the handheld terminal's USB link to the cradle (Bt.CommLib.Usb), a device this
// machine lacks. The link keeps its flag, function and storage values in memory; 0 means success.
namespace Bt.CommLib
{
    public class Usb
    {
        private static int flag = 0;
        private static uint function = 0;
        private static uint storage = 0;

        public static int btUSBOpen(uint fnFlag, uint storeFlag)
        {
            flag = 1;
            function = fnFlag;
            storage = storeFlag;
            return 0;
        }

        public static int btUSBClose()
        {
            flag = 0;
            return 0;
        }

        public static int btUSBGetSetting(ref int enable, ref uint fnFlag, ref uint storeFlag)
        {
            enable = flag;
            fnFlag = function;
            storeFlag = storage;
            return 0;
        }

        /// <summary>
        /// 1 while the link is open, 0 when it is closed.
        /// </summary>
        public static int btUSBGetConnectStatus(ref int status)
        {
            status = flag;
            return 0;
        }
    }
}
