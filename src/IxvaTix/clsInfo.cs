/*
 * Holds the shared paths, version number and helper routines that the backup forms call to fill in
 * and reset the progress window, compute megabyte and gigabyte figures, and move the selection in
 * the main window's folder list. Sizes go from bytes through ConvertToMB and then ConvertMBToGB,
 * and each step rounds to two decimals before the result reaches a label. The update check runs in
 * asynchronous steps. CheckForUpdates fetches a version number, and DownloadCompleted compares it
 * with VersionNum and may start downloading the new program. UpdateDownloadCompleted then closes
 * the forms once the file has arrived. The UpdateButtonClick flag, set by the caller, decides
 * whether a check that finds nothing tells the user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Globalization;

namespace IxvaTix
{
    public class clsInfo
    {
        /// <summary>
        /// Keeps at most the first 24 characters of the OS version string; Math.Min stops Substring
        /// from throwing when the string is shorter.
        /// </summary>
        public string OSVersion = Environment.OSVersion.VersionString.Substring(0, Math.Min(24, Environment.OSVersion.VersionString.Length));
        /// <summary>
        /// The first two characters of the working folder, such as "C:" for C:\Work. The paths
        /// below use the same prefix, so they follow whichever drive the program was started from.
        /// </summary>
        public string CurrentDriveLetter = Environment.CurrentDirectory.Substring(0, 2);
        public string UserName = Environment.UserName;
        public string OriginalDir = Environment.CurrentDirectory.Substring(0, 2) + "\\Program Files\\IxviNex Backup";
        /// <summary>
        /// Version read from the update server. It is kept between DownloadCompleted and the later
        /// download handlers, which use it to name the downloaded file.
        /// </summary>
        double TempVersionNum = 0;
        public string SettingsDir = Environment.CurrentDirectory.Substring(0, 2) + "\\Program Files\\IxviNex Backup\\settings.txt";
        /// <summary>
        /// Set true by the About window's update button; when false, a check that finds no newer
        /// version stays silent.
        /// </summary>
        public bool UpdateButtonClick = false;
        /// <summary>
        /// Compared against the server's number; an update is offered only when the server's number
        /// is strictly greater.
        /// </summary>
        public double VersionNum = 1.0;
        /// <summary>
        /// Marker file holding "Prompt for update: No", written when the user declines an update or
        /// finishes one; the code here only creates it when absent and never overwrites it.
        /// </summary>
        public string UpdateDir = Environment.CurrentDirectory.Substring(0, 2) + "\\Program Files\\IxviNex Backup\\upsetngs1.0.txt";
        /// <summary>
        /// Each clsInfo builds its own frmMain. CheckForUpdates hands this object to it, and
        /// DownloadCompleted may swap it for the frmMain already open.
        /// </summary>
        public frmMain MainMenu = new frmMain();
        frmBackupProgress BackupProgress = new frmBackupProgress();
        frmInfo ProgramInfo = new frmInfo();

        public void CheckDirs()
        {
            if (!Directory.Exists(OriginalDir))
            {
                Directory.CreateDirectory(OriginalDir); // Make the IxviNex Backup directory since it doesn't exist.
            }
        }

        public double ConvertToMB(double Size)
        {
            // Divides by 1024 squared (1,048,576) and rounds to two places, so 5,767,168 bytes
            // gives 5.5.
            double TempSize = Math.Pow(1024, 2);
            TempSize = Size / TempSize;
            TempSize = Math.Round(TempSize, 2);
            return TempSize;
        }

        public double ConvertMBToGB(double Size)
        {
            // Rounds again after dividing by 1024, so 1536 MB gives 1.5. Because the input was
            // already rounded, the GB figure can differ slightly from one computed straight from
            // bytes.
            double TempSize = Size / 1024;
            TempSize = Math.Round(TempSize, 2);
            return TempSize;
        }

        public string GetBackupType(int BackupNum)
        {
            // Maps the backup type index to its label text; any number other than 0 or 1 gives an
            // empty string, leaving the type label blank.
            switch (BackupNum)
            {
                case 0:
                    return "Basic Backup";
                case 1:
                    return "Selective Backup";
                default:
                    return string.Empty;
            }
        }

        private long GetDriveFreeSpace(string Dir) // Get the amount of space left on the disk that holds Dir.
        {
            DriveInfo di;
            DriveInfo[] drives = DriveInfo.GetDrives();

            // Each drive's Name is compared with the root of the fully resolved path, so a
            // relative Dir is first resolved against the working folder.
            for (int i = 0; i < drives.Length; i++)
            {
                di = drives[i];

                if (di.Name.Equals(Path.GetPathRoot(Path.GetFullPath(Dir)))) // "D:\" for D:\Backup on Windows, "/" under Mono.
                {
                    return di.AvailableFreeSpace;
                }
            }

            // A destination on no listed drive, such as a network share, is checked against the working folder's drive, as before.
            return Dir.Equals(Environment.CurrentDirectory) ? 0 : GetDriveFreeSpace(Environment.CurrentDirectory);
        }

        public void UpdateProgressTextBox(clsBackup backup, frmBackupProgress progress, int RemoveLength=0, bool ShouldScroll=true)
        {
            // A nonzero RemoveLength first strips that many characters from the end, so a status
            // line can be replaced instead of appended. For text ending in "40%", a RemoveLength
            // of 3 followed by DisplayText "55%" leaves "55%" in its place. A RemoveLength larger
            // than the current text makes String.Remove throw.
            if (RemoveLength != 0)
                progress.txtProgress.Text = progress.txtProgress.Text.Remove((progress.txtProgress.Text.Length) - RemoveLength); // Checks for status updates.

            progress.txtProgress.Text += backup.DisplayText;

            // Putting the caret at the end before ScrollToCaret keeps the newest line in view.
            if (ShouldScroll)
            {
                progress.txtProgress.SelectionStart = progress.txtProgress.Text.Length;
                progress.txtProgress.ScrollToCaret();
            }
        }

        public void UpdateProgressOnLoad(clsBackup backup, frmBackupProgress progress)
        {
            double size = ConvertToMB(backup.OriginalDirSize); // Convert the directory size to bytes to get it in MB.
            double Result = ConvertMBToGB(size); // Convert the MB to GB to get it in GB.
            // BackupSize keeps the backup's GB figure, because Result is reused below for the
            // remaining space.
            double BackupSize = Result; // Keep the backup size in GB.

            progress.lblTypeBackup.Text = GetBackupType(backup.BackupTypeNum);
            progress.lblSizeBackup.Text = Result + " GB (" + size + " MB)";

            size = ConvertToMB(GetDriveFreeSpace(backup.DestinationDir)); // Convert the remaining disk space to bytes to get it in MB.
            // Free space minus backup size, both in rounded GB: a 2 GB backup (2,147,483,648
            // bytes) on a drive with 10,737,418,240 bytes free shows 8 GB.
            Result = ConvertMBToGB(size) - BackupSize; // Get the remaing disk space result.
            progress.lblSpaceDisk.Text = Result + " GB";

            progress.lblBackupLocation.Text = backup.DestinationDir;

            // Zero counts as too little, so a destination whose free space resolves to 0 also
            // cancels the backup after the message.
            if (Result <= 0)
            {
                MessageBox.Show("You do not have enough remaining disk space to continue with the backup! Please free some disk space before attempting the backup again.", "IxviNex Backup", MessageBoxButtons.OK);
                backup.CancelBackup(true);
            }
        }

        public void RichTextBoxScrollBars(frmBackupProgress progress, RichTextBoxScrollBars scrollbars, bool Enabled)
        {
            // Enabled is set together with the scroll bars, so the caller can switch the box
            // between a locked view without bars and a scrollable one.
            progress.txtProgress.Enabled = Enabled;
            progress.txtProgress.ScrollBars = scrollbars;
        }

        public void HideProgress(frmBackupProgress progress) // Hide the progress interface and reset it to the default values.
        {
            // Puts each value back to the text the designer gives it, so the next backup starts
            // from a blank window; frmBackupProgress calls this when the user closes the window.
            progress.txtProgress.Clear();
            progress.ProgressBar.Value = 0;
            progress.lblPercentage.Text = "0%";
            progress.lblDataCopied.Text = "Data Copied: 0 MB (0 GB)";
            progress.lblBackupType.Text = "Backup Type:";
            progress.lblBackupSize.Text = "Backup Size:";
            progress.lblDiskSpace.Text = "Remaining Disk Space:";
            progress.lblBackupLocation.Text = string.Empty;
            progress.Hide();
        }

        public void ChangeBackupStatus(frmMain main, string text)
        {
            // Restores the start button's colour and re-enables the backup type list; the caller
            // chooses the button caption.
            main.btnStartBackup.Text = text;
            main.btnStartBackup.ForeColor = System.Drawing.Color.MediumBlue;
            main.cmbBackupType.Enabled = true;
        }

        public void ChangeControlBox(frmBackupProgress progress, bool Visibility)
        {
            progress.ControlBox = Visibility;
        }

        public void UpdateBackupDirList(frmMain main, string BackupDir)
        {
            main.lstDirList.Items.Add(BackupDir);
        }

        public void UpdatePercentages(double DestDirSize, double OriginalDirSize, frmBackupProgress progress)
        {
            // Copied bytes over total bytes. When both are zero the division gives NaN, and when
            // only the total is zero it gives infinity; the check below turns either into 100.
            double OriginalPercentage = (DestDirSize / OriginalDirSize) * 100; // Get the percentage.
            double size = ConvertToMB(DestDirSize); // Convert the byte size to MB.
            double Result = ConvertMBToGB(size); // Convert the MB to GB.
            OriginalPercentage = Math.Round(OriginalPercentage, 2);

            if (OriginalPercentage > 100 || double.IsNaN(OriginalPercentage)) // Set the percentage to 100% if it's any greater, or if there was nothing to copy.
                OriginalPercentage = 100;

            // The bar takes the whole-number part while the label keeps two decimals, so 25.67
            // shows 25 on the bar and 25.67% in the text. Copying 536,870,912 of 2,147,483,648
            // bytes gives 25 and "Data Copied: 512 MB (0.5 GB)".
            progress.ProgressBar.Value = (int)OriginalPercentage;
            progress.lblPercentage.Text = OriginalPercentage + "%";
            progress.lblDataCopied.Text = "Data Copied: " + size + " MB (" + Result + " GB)";
        }

        public void UpdateCurrentDir(frmMain main, int BackupIndex)
        {
            try
            {
                // Setting an index outside the list throws ArgumentOutOfRangeException, and the
                // catch then selects the last entry. On an empty list Count - 1 is -1, which
                // clears the selection.
                main.lstDirList.SelectedIndex = BackupIndex;
            }
            catch
            {
                main.lstDirList.SelectedIndex = main.lstDirList.Items.Count - 1;
            }
        }

        public void CheckForUpdates() // Check for updates to the IxviNex Backup. Prompt for update notifications and when user clicks the 'check for updates' button.
        {
            // Passes this object to the main window before the request starts.
            MainMenu.SendReference(this);
            WebClient client = new WebClient();
            // The handler is attached before DownloadStringAsync so the result is not missed. The
            // call returns at once, and the rest of the check happens in DownloadCompleted.
            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(DownloadCompleted);
            client.DownloadStringAsync(new Uri(@"http://www.noprobsoftware.example/updates/ixvatixupdate.txt"));
        }

        private void DownloadCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {
                // A cancelled or failed request, or a reply that does not parse as a number, ends
                // the check without any message, since the outer catch swallows the exception.
                if (!e.Cancelled && e.Error == null)
                {
                    TempVersionNum = Convert.ToDouble(e.Result.Trim(), CultureInfo.InvariantCulture); // The site writes the version with a dot.
                    if (TempVersionNum > VersionNum)
                    {
                        DialogResult YesNo = MessageBox.Show("An update is available for the IxviNex Backup. Would you like to update your software now?", "IxviNex Backup Update", MessageBoxButtons.YesNo);

                        if (YesNo == DialogResult.Yes)
                        {
                            MessageBox.Show("Thank you for choosing to update your software! The update should not take more than 10 seconds, even on a 56k modem connection. The progress of the update will appear at the top of the interface, near the minimize button.", "IxviNex Backup Update", MessageBoxButtons.OK);
                            WebClient downloader = new WebClient();

                            // Points MainMenu at the main window already open, so
                            // UpdateDownloadProgress writes the percentage into its title; if none
                            // is found, MainMenu keeps the instance this object created.
                            foreach (Form frm in Application.OpenForms)
                            {
                                if (frm.Name.Equals("frmMain"))
                                {
                                    MainMenu = (frmMain)frm;
                                    break;
                                }
                            }

                            downloader.DownloadProgressChanged += new DownloadProgressChangedEventHandler(UpdateDownloadProgress);
                            downloader.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(UpdateDownloadCompleted);
                            // The file is saved beside the running program as "IxviNex Backup v"
                            // plus the version with a dot, such as "IxviNex Backup v1.1.exe",
                            // matching the name the completion message reports.
                            downloader.DownloadFileAsync(new Uri("http://www.noprobsoftware.example/updates/IxvaTix/IxviNex Backup v" + TempVersionNum.ToString(CultureInfo.InvariantCulture) + ".exe"), Application.StartupPath + "\\IxviNex Backup v" + TempVersionNum.ToString(CultureInfo.InvariantCulture) + ".exe");
                        }
                        else
                        {
                            // Declining writes the marker for later starts to read; an existing
                            // marker is left untouched.
                            if (!File.Exists(UpdateDir))
                            {
                                using (StreamWriter s = new StreamWriter(UpdateDir))
                                {
                                    s.Write("Prompt for update: No");
                                    s.Flush(); s.Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Automatic checks leave this flag false, so only a check started from the
                        // update button reports that nothing newer exists.
                        if (UpdateButtonClick)
                        {
                            MessageBox.Show("There are no updates available for the IxviNex Backup at the moment.", "IxviNex Backup Update", MessageBoxButtons.OK);
                        }
                    }
                }
            }
            catch { }
        }

        private void UpdateDownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                double BytesReceived = Convert.ToDouble(e.BytesReceived);
                double TotalBytesToReceive = Convert.ToDouble(e.TotalBytesToReceive);

                // The title shows received over total bytes as a percentage to two places, so
                // 1,048,576 of 4,194,304 bytes shows "IxviNex Backup - 25%". Any exception here is
                // ignored, so a failed title update does not stop the download.
                MainMenu.Text = "IxviNex Backup - " + Math.Round((BytesReceived / TotalBytesToReceive) * 100, 2) + "%";
            }
            catch { }
        }

        private void UpdateDownloadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) // Updates the IxviNex Backup application.
        {
            if (e.Cancelled || e.Error != null) // The download failed: the program goes on, and offers the update again at the next start.
            {
                MessageBox.Show("The update could not be downloaded. Please try again later.", "IxviNex Backup Update", MessageBoxButtons.OK);
                return;
            }

            // Reached only after a download that was neither cancelled nor failed. The message
            // names the new file, the marker is written if absent, and EndProgram shuts the
            // program down.
            MessageBox.Show("Update successful! The IxviNex Backup will now close. The updated IxviNex Backup is named " +
                "IxviNex Backup v" + TempVersionNum.ToString(CultureInfo.InvariantCulture) + " and is located in the same directory as your current IxviNex Backup application."
                , "IxviNex Backup Update", MessageBoxButtons.OK);

            if (!File.Exists(UpdateDir))
            {
                using (StreamWriter s = new StreamWriter(UpdateDir))
                {
                    s.Write("Prompt for update: No");
                    s.Flush(); s.Close();
                }
            }

            EndProgram();
        }

        public void EndProgram() // End the program.
        {
            try
            {
                foreach (Form frm in new System.Collections.ArrayList(Application.OpenForms)) // Close and dispose and OpenForms. A copy is walked, since each Dispose takes the form out of OpenForms.
                {
                    // An exception from any form stops the loop, but Application.Exit below still
                    // runs.
                    frm.Dispose();
                    frm.Close();
                }
            }
            catch { }

            Application.Exit();
        }
    }
}
