/*
 * Shows the details and progress of a running backup, with tooltips on its labels. It is hidden
 * rather than closed, so the same window can be shown again for the next backup, and closing goes
 * through clsInfo.HideProgress, which clears every value before hiding.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxvaTix
{
    public partial class frmBackupProgress : Form
    {
        /// <summary>
        /// One ToolTip is shared by all the labels; a label's tip is set when the pointer first
        /// enters it and replaced only when its text changes.
        /// </summary>
        ToolTip ToolTipText = new ToolTip();

        public frmBackupProgress()
        {
            InitializeComponent();
        }

        private void frmBackupProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            clsInfo info = new clsInfo();
            info.HideProgress(this);
            // Cancelling keeps the form and its controls alive, so the caller can show this
            // instance again after HideProgress has reset it.
            e.Cancel = true; // Prevents the form from closing itself.
        }

        private void MouseEnters(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            string TipText = string.Empty;

            // Caption labels get a fixed explanation, while the value labels beside them echo
            // their own text, which reveals a value cut off by the label's fixed width.
            if (sender == lblBackupType)
            {
                TipText = "The type of backup you are currently performing.";
            }
            else if (sender == lblTypeBackup)
            {
                TipText = lblTypeBackup.Text;
            }
            else if (sender == lblBackupSize)
            {
                TipText = "The amount of disk space the backup will occupy, in gigabytes and megabytes.";
            }
            else if (sender == lblSizeBackup)
            {
                TipText = lblSizeBackup.Text;
            }
            else if (sender == lblDiskSpace)
            {
                TipText = "The amount of space left on your disk after the backup has been complete.";
            }
            else if (sender == lblSpaceDisk)
            {
                TipText = lblSpaceDisk.Text;
            }
            else if (sender == lblLocation)
            {
                TipText = "The directory where you can find your backup.";
            }
            else if (sender == lblBackupLocation)
            {
                TipText = lblBackupLocation.Text;
            }

            // Skips SetToolTip when the text is unchanged; a sender not listed above gets an empty
            // tip.
            if (!ToolTipText.GetToolTip(c).Equals(TipText))
                ToolTipText.SetToolTip(c, TipText);
        }
    }
}
