/*
 * Checks that a string has day, month and year form, for example "5/03/21" or "31-12-2024".
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SCAN.lib
{
    class DateTimeUtils
    {
        public static bool validate(string date)
        {
            string regex = @"^(0[1-9]|[1-2][0-9]|3[0-1]|[1-9])([\-/](0[1-9]|1[0-2]|[1-9])([\-/](\d{2,4})))$";
            Match m = Regex.Match(date, regex, RegexOptions.IgnoreCase);
            return m.Success;
        }


    }
}
