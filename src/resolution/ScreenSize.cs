using System.Drawing;
using System.Windows.Forms;

namespace SCAN.resolution
{
    public class ScreenSize
    {
        /// <summary>
        /// Fits a 480-wide layout to a 240-wide screen: the location, size and font of every
        /// control, nested ones included, are halved. Nested controls go first, so that none takes
        /// its font from a container that is already halved.
        /// </summary>
        public static void VGAtoQVGA(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                VGAtoQVGA(control);
                control.Location = new Point(control.Left / 2, control.Top / 2);
                control.Size = new Size(control.Width / 2, control.Height / 2);
                control.Font = new Font(control.Font.FontFamily, control.Font.Size / 2, control.Font.Style);
            }
        }
    }
}
