/*
 * Shows a borderless, topmost modal error box with a large red message and one OK button, and
 * reports how it was closed.
 */
using System;
using System.Windows.Forms;

namespace SCAN
{
    public partial class Form_Error : Form
    {
        private static Form_Error newMessageBox;
        private static string Button_ID;

        public Form_Error()
        {
            InitializeComponent();
        }

        private void btnClear_Click_1(object sender, EventArgs e)
        {

        }

        private void Form_Error_Load(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Button_ID = "1";
            newMessageBox.Close();
        }

        /// <summary>
        /// Stores the new form in the static field that btnOK_Click closes, then returns Button_ID,
        /// which OK sets to "1" and nothing resets.
        /// </summary>
        public static string showBox(string txtMessage)
        {
            newMessageBox = new Form_Error();
            newMessageBox.lblMessage.Text = txtMessage;
            newMessageBox.ShowDialog();
            newMessageBox.Dispose();
            return Button_ID;
        }
    }
}
