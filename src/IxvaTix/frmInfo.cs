/*
 * About window that shows the version and links and lets the user start an update check; closing
 * only hides it, so the same instance can be opened again.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace IxvaTix
{
    public partial class frmInfo : Form
    {
        clsInfo info;

        public frmInfo()
        {
            InitializeComponent();
        }

        private void frmInfo_Load(object sender, EventArgs e)
        {
            // The clsInfo used by the update button is created when the form loads and is reused
            // for later clicks while the window is hidden and shown again.
            info = new clsInfo();
        }

        private void frmInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void lblWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.noprobsoftware.example"); // Open the IxviNex Software website.
            }
            catch { }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Marks the check as started by the user, so clsInfo reports when no newer version
            // exists.
            info.UpdateButtonClick = true;
            info.CheckForUpdates(); // Check for updates.
        }
    }
}
