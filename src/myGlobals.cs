using System;

namespace SCAN
{
    public class myGlobals
    {
        /// <summary>
        /// The working date the matching screens show; set to today at login.
        /// </summary>
        public static DateTime matchingDate;
    }
}
