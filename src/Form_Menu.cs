/*
 * Main menu screen. On Load it adapts to a 240-pixel-wide screen and stores itself in a static
 * field, which the data sync form uses to show the menu again. F1–F4 and the buttons open the
 * 2-point matching, 3-point matching or data sync screen, hiding the menu so it stays alive, or
 * exit the application.
 */
using System;
using System.Windows.Forms;

namespace SCAN
{
    public partial class Form_Menu : Form
    {
        //===SCAN
        public static Form_Menu _Form_MenuInstance;
        //=================================================================

        //===関数
        public Form_Menu()
        {
            InitializeComponent();
        }

        private void Form_Menu_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                SCAN.resolution.ScreenSize.VGAtoQVGA(this);
            }
            // The designer sets both to false, so these toggles enable them.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            //===SCAN
            _Form_MenuInstance = this;
            //===SCAN

        }

        private void btnAppClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Exit is requested first, then the form is disposed and closed; any exception
                // from these calls is ignored.
                Application.Exit();
                Dispose();
                Close();

            }
            catch (Exception)
            {

            }
        }

        private void btn2pointmatching_Click(object sender, EventArgs e)
        {
            Form f = new Form_2pointmatching();
            f.Show();
            // Hidden, not closed, so _Form_MenuInstance remains a live form that can be shown
            // again.
            this.Hide();
        }

        private void btn3pointmatching_Click(object sender, EventArgs e)
        {
            Form f = new Form_3pointmatching();
            f.Show();
            this.Hide();
        }

        private void btnDatasync_Click(object sender, EventArgs e)
        {
            Form f = new Form_Datasync();
            f.Show();
            this.Hide();
        }

        private void Form_Menu_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys arrive here even while a button has focus.
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    btn2pointmatching_Click(sender, e);
                    break;
                case "F2":
                    btn3pointmatching_Click(sender, e);
                    break;
                case "F3":
                    btnDatasync_Click(sender, e);
                    break;
                case "F4":
                    btnAppClose_Click(sender, e);
                    break;
                default:
                    break;
            }
        }


    }
}
