using System;
using System.IO;
using System.Windows.Forms;

namespace IxvaTix
{
    public partial class frmMain : Form
    {
        #region "Declarations"
        /// <summary>
        /// the information object. It is made in Load: clsInfo makes a frmMain of its own, so making it here
        /// in a field would recurse without end.
        /// </summary>
        clsInfo info;
        /// <summary>
        /// the backup object, made in Load on the UI thread so that it keeps its synchronization context.
        /// </summary>
        clsBackup backup;
        /// <summary>
        /// the About window. It hides when closed and is shown again.
        /// </summary>
        frmInfo ProgramInfo;
        #endregion
        #region "Methods"
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            info = new clsInfo();
            backup = new clsBackup(info, this);
            ProgramInfo = new frmInfo();
            info.CheckDirs();

            if (File.Exists(info.SettingsDir)) // Restore the choices of the last backup.
            {
                string[] Lines = File.ReadAllLines(info.SettingsDir);
                txtDestination.Text = Lines[1];
                chkIncludeSubdirectories.Checked = Convert.ToBoolean(Lines[2]);
                for (int i = 3; i < Lines.Length; i++)
                {
                    backup.DirectoryList.Add(Lines[i]);
                }
                cmbBackupType.SelectedIndex = Convert.ToInt32(Lines[0]);
            }

            if (!File.Exists(info.UpdateDir)) // The user hasn't declined or installed an update yet.
            {
                info.CheckForUpdates();
            }
        }

        private void cmbBackupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBackupType.SelectedIndex == 1) // A selective backup shows the user's directories.
            {
                lstDirList.Items.Clear();
                lstDirList.Items.AddRange(backup.DirectoryList.ToArray());
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (dlgFolderBrowser.ShowDialog() == DialogResult.OK)
            {
                txtDestination.Text = dlgFolderBrowser.SelectedPath;
            }
        }

        private void btnAddDirectory_Click(object sender, EventArgs e)
        {
            if (dlgFolderBrowser.ShowDialog() == DialogResult.OK)
            {
                AddDirectory(dlgFolderBrowser.SelectedPath);
            }
        }

        /// <summary>
        /// Adds a directory to the selective backup.
        /// </summary>
        /// <param name="Dir">The directory.</param> the directory to back up.
        public void AddDirectory(string Dir)
        {
            backup.DirectoryList.Add(Dir);
            lstDirList.Items.Add(Dir);
        }

        private void btnRemoveDirectory_Click(object sender, EventArgs e)
        {
            if (lstDirList.SelectedIndex >= 0)
            {
                backup.DirectoryList.Remove((string)lstDirList.SelectedItem);
                lstDirList.Items.RemoveAt(lstDirList.SelectedIndex);
            }
        }

        private void btnStartBackup_Click(object sender, EventArgs e)
        {
            if (btnStartBackup.Text.Equals("Start Backup"))
            {
                // The backup appends "\<user>'s Backup" to DestinationDir, so it is set anew before each run.
                backup.DestinationDir = txtDestination.Text;
                backup.IncludeSubdirectories = chkIncludeSubdirectories.Checked;
                if (cmbBackupType.SelectedIndex == 0)
                {
                    lstDirList.Items.Clear(); // A basic backup lists the directories it finds itself.
                }
                backup.StartBackup();
            }
            else if (btnStartBackup.Text.Equals("Cancel Backup"))
            {
                backup.CancelBackup();
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            ProgramInfo.Show();
        }

        /// <summary>
        /// Saves the backup type, the destination, the subdirectory choice and the selective list to the settings file.
        /// </summary>
        public void SaveSettings()
        {
            using (StreamWriter s = new StreamWriter(info.SettingsDir))
            {
                s.WriteLine(cmbBackupType.SelectedIndex);
                s.WriteLine(txtDestination.Text);
                s.WriteLine(chkIncludeSubdirectories.Checked);
                foreach (string Dir in backup.DirectoryList)
                {
                    s.WriteLine(Dir);
                }
            }
        }

        /// <summary>
        /// Keeps the information object that clsInfo hands over.
        /// </summary>
        /// <param name="Info">The info.</param> the info object.
        public void SendReference(clsInfo Info)
        {
            info = Info;
        }
        #endregion
    }
}
