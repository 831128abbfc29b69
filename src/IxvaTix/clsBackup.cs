using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;


namespace IxvaTix
{
    /// <summary>
    /// The class that handles all the heavy lifting for the backup process
    /// </summary>
    public class clsBackup
    {
        #region "Declarations"
        /// <summary>
        /// the synchronization context.
        /// </summary>
        public SynchronizationContext context = SynchronizationContext.Current;
        /// <summary>
        /// The thread that's used for the backup process.
        /// </summary>
        public Thread BackupThread;
        /// <summary>
        /// The list of directories to backup if it's a basic backup.
        /// </summary>
        public List<string> DirectoryList = new List<string>();
        /// <summary>
        /// THe destination directory to copy the files to.
        /// </summary>
        public string DestinationDir;
        /// <summary>
        /// the original directory size.
        /// </summary>
        public double OriginalDirSize;
        /// <summary>
        /// the total size of the dest dir.
        /// </summary>
        public double DestDirSize;
        /// <summary>
        /// do we include sub-directories in the backup
        /// </summary>
        public bool IncludeSubdirectories;
        /// <summary>
        /// the text for display in the progress class
        /// </summary>
        public string DisplayText;
        /// <summary>
        /// the backup type selected.
        /// </summary>
        public int BackupTypeNum;
        /// <summary>
        /// the progress form
        /// </summary>
        frmBackupProgress progress = new frmBackupProgress();
        /// <summary>
        /// the main form.
        /// </summary>
        frmMain main = new frmMain();
        /// <summary>
        /// the information object.
        /// </summary>
        clsInfo info = new clsInfo();
        #endregion
        #region "Methods"
        /// <summary>
        /// Initializes a new instance of the <see cref="clsBackup"/> class.
        /// </summary>
        /// <param name="Info">The info.</param> the info object.
        /// <param name="Main">The main.</param> the main form object.
        public clsBackup(clsInfo Info, frmMain Main)
        {
            info = Info;
            main = Main;
        }

        /// <summary>
        /// This function handles setting the GUI up appropriately for the backup process.
        /// </summary>
        public void StartBackup()
        {
            main.btnStartBackup.ForeColor = System.Drawing.Color.Red;
            main.btnStartBackup.Text = "Cancel Backup";
            main.cmbBackupType.Enabled = false;              
            info.ChangeControlBox(progress, false);
            info.HideProgress(progress);
            if (!progress.Visible)
            {
                progress.Show();
            }
            // Both totals restart at zero each run. Otherwise the percentages would mix in figures
            // from an earlier backup.
            OriginalDirSize = 0;
            DestDirSize = 0;
            BackupTypeNum = main.cmbBackupType.SelectedIndex;
            main.SaveSettings();
            switch (BackupTypeNum)
            {
                case 0:
                    // Basic backups rebuild DirectoryList from the OS paths, so old entries are
                    // cleared first. Selective backups keep the list the user filled.
                    DirectoryList.Clear();
                    // The copy runs on a worker thread so the UI stays responsive. All UI updates
                    // from it go through context.Send.
                    BackupThread = new Thread(BasicBackup);
                    BackupThread.Start();
                    break;
                case 1:
                    BackupThread = new Thread(SelectiveBackup);
                    BackupThread.Start();
                    break;
                default:
                    MessageBox.Show("Please select a valid backup type!", "IxviNex Backup", MessageBoxButtons.OK);
                    info.ChangeBackupStatus(main, "Start Backup");
                    info.HideProgress(progress);
                    break;
            }

        }

        /// <summary>
        /// Performs a basic backup (desktop, My Documents, Fav/Bookmarks)
        /// </summary>
        public void BasicBackup()
        {
            // The suffix is appended to the current value, so DestinationDir must be reset before
            // each run, or a second run nests another "'s Backup" folder. This must happen before
            // sizing, because the size and copy recursion compare against the final path.
            DestinationDir += "\\" + info.UserName + "'s Backup";

            switch (info.OSVersion)
            {
                // NT 5.1 uses the "Documents and Settings" layout, and NT 6.0 and 6.1 use
                // "\Users". Any other version string falls back to the older layout.
                case "Microsoft Windows NT 5.1":
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Documents and Settings\\" + info.UserName + "\\Desktop");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Documents and Settings\\" + info.UserName + "\\My Documents");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Documents and Settings\\" + info.UserName + "\\Favorites");
                    break;
                case "Microsoft Windows NT 6.0":
                case "Microsoft Windows NT 6.1":
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Users\\" + info.UserName + "\\Desktop");
                     DirectoryList.Add(info.CurrentDriveLetter + "\\Users\\" + info.UserName + "\\Documents");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Users\\" + info.UserName + "\\Music");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Users\\" + info.UserName + "\\Pictures");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Users\\" + info.UserName + "\\Videos");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Users\\" + info.UserName + "\\Podcasts");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Users\\" + info.UserName + "\\Favorites");
                    break;
                default:
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Documents and Settings\\" + info.UserName + "\\Desktop");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Documents and Settings\\" + info.UserName + "\\My Documents");
                    DirectoryList.Add(info.CurrentDriveLetter + "\\Documents and Settings\\" + info.UserName + "\\Favorites");
                    break;
            }

            context.Send(delegate { info.RichTextBoxScrollBars(progress, RichTextBoxScrollBars.None, false); }, null);
            DisplayText = "Calculating the space required for the backup...";
            context.Send(delegate { info.UpdateProgressTextBox(this, progress, 0, true); }, null);
            for (int i = 0; i < DirectoryList.Count; i++)
            {
                if (Directory.Exists(DirectoryList[i]))
                {
                    // The lambda captures the loop variable i. Send blocks until the UI thread
                    // runs it, so i still holds this iteration's value.
                    context.Send(delegate { info.UpdateBackupDirList(main, DirectoryList[i]); }, null);
                    GetDirSize(DirectoryList[i]);
                }
            }
            DisplayText = "Success!\n";
            context.Send(delegate { info.UpdateProgressTextBox(this, progress, 0, true); }, null);
            context.Send(delegate { info.UpdateProgressOnLoad(this, progress); }, null);
            for (int i = 0; i < DirectoryList.Count; i++)
            {
                if (Directory.Exists(DirectoryList[i]))
                {
                    // Send is synchronous, so the captured i is still current. Switching to Post
                    // would let i change before the delegate runs.
                    context.Send(delegate { info.UpdateCurrentDir(main, i); }, null);
                    DirectoryInfo Dir = new DirectoryInfo(DirectoryList[i]);
                    CopyDirectory(DirectoryList[i], DestinationDir + "\\" + Dir.Name);
                }
            }
            FinishBackup();
        }

        /// <summary>
        /// Performs a selective backup (directories selected by the user)
        /// </summary>
        public void SelectiveBackup()
        {
            // As in BasicBackup, the suffix accumulates on the existing DestinationDir, and it has
            // to be in place before GetDirSize so the exclusion check matches.
            DestinationDir += "\\" + info.UserName + "'s Backup";

            context.Send(delegate { info.RichTextBoxScrollBars(progress, RichTextBoxScrollBars.None, false); }, null);
            DisplayText = "Calculating the space required for the backup...";
            context.Send(delegate { info.UpdateProgressTextBox(this, progress, 0, true); }, null);
            for (int i = 0; i < DirectoryList.Count; i++)
            {
                if (Directory.Exists(DirectoryList[i]))
                {
                    GetDirSize(DirectoryList[i]);
                }
            }
            DisplayText = "Success!\n";
            context.Send(delegate { info.UpdateProgressTextBox(this, progress, 0, true); }, null);
            context.Send(delegate { info.UpdateProgressOnLoad(this, progress); }, null);          
            for (int i = 0; i < DirectoryList.Count; i++)
            {
                if (Directory.Exists(DirectoryList[i]))
                {
                    // Send is used rather than Post so the captured loop index is read before the
                    // loop advances.
                    context.Send(delegate { info.UpdateCurrentDir(main, i); }, null);
                    DirectoryInfo Dir = new DirectoryInfo(DirectoryList[i]);
                    CopyDirectory(DirectoryList[i], DestinationDir + "\\" + Dir.Name);
                }
            }
            FinishBackup();
        }

        /// <summary>
        /// This function gets the original sizes of the source directories.
        /// </summary>
        /// <param name="Dir">The Directory.</param> the source dir.
        public void GetDirSize(string Dir)
        {
            // A folder that cannot be read is left out of the size; CopyDirectory reports it in the log.
            string[] Files;
            try
            {
                Files = Directory.GetFiles(Dir);
            }
            catch
            {
                return;
            }
            for (int i = 0; i < Files.Length; i++)
            {
                try
                {
                    FileInfo File = new FileInfo(Files[i]);
                    // A file that cannot be read is silently left out of OriginalDirSize, so that
                    // total can come out smaller than the sum of the files actually present.
                    OriginalDirSize += File.Length;
                }
                catch { }
            }
            if (!IncludeSubdirectories)
            {
                return;
            }
            string[] Dirs = Directory.GetDirectories(Dir);
            for (int i = 0; i < Dirs.Length; i++)
            {
                try
                {
                    DirectoryInfo SubDir = new DirectoryInfo(Dirs[i]);
                    // Skipping the destination keeps the size count from including the backup
                    // output when the destination lies inside a source folder. The comparison is
                    // exact and case-sensitive against the full path of the already-suffixed DestinationDir.
                    if (!SubDir.FullName.Equals(Path.GetFullPath(DestinationDir)))
                    {
                        GetDirSize(SubDir.FullName);
                    }
                }
                catch { }
            }
        }
           
        /// <summary>
        /// This function actually copyies the files.
        /// </summary>
        /// <param name="DirName">Name of the directory.</param> the target directory.
        /// <param name="DestDir">The dest dir.</param> the destination.
        public void CopyDirectory(string DirName, string DestDir)
        {
            // A folder that cannot be read or made is reported in the log, and the backup goes on
            // with the next one.
            string[] Files;
            try
            {
                if (!Directory.Exists(DestDir))
                {
                    Directory.CreateDirectory(DestDir);
                }
                Files = Directory.GetFiles(DirName);
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    DisplayText = "- Error: " + ex.Message + "\n";
                    context.Send(delegate { info.UpdateProgressTextBox(this, progress, 0, true); }, null);
                }
                return;
            }
            for (int i = 0; i < Files.Length; i++)
            {
                try
                {
                    FileInfo File = new FileInfo(Files[i]);
                    DisplayText = "Copying from '" + Files[i] + "' to '" + DestDir + "\\" + File.Name + "'...\n";
                    context.Send(delegate { info.UpdateProgressTextBox(this, progress, 0, true); }, null);
                    // The copy overwrites an existing file of the same name in the destination.
                    File.CopyTo(DestDir + "\\" + File.Name, true);
                    // The source length is added after a successful copy. For example, 3 files of
                    // 10 MB each against an OriginalDirSize of 30 MB move the progress through
                    // 33%, 67% and 100%.
                    DestDirSize += File.Length;
                    context.Send(delegate { info.UpdatePercentages(DestDirSize, OriginalDirSize, progress); }, null);
                }
                catch (Exception ex)
                {
                    FileInfo File = new FileInfo(Files[i]);
                    // An abort from CancelBackup surfaces here as an exception. The type check
                    // keeps the cancellation from being logged as a copy error.
                    if (!(ex is ThreadAbortException))
                    {
                        DisplayText = "- Error: " + ex.Message + "\n";
                        context.Send(delegate { info.UpdateProgressTextBox(this, progress, 0, true); }, null);
                    }
                    // A failed file still counts toward the copied total, so the percentage can
                    // reach the same final value as OriginalDirSize even when files were skipped.
                    DestDirSize += File.Length;
                }
            }
            if (!IncludeSubdirectories)
            {
                return;
            }
            string[] Dirs = Directory.GetDirectories(DirName);
            for (int i = 0; i < Dirs.Length; i++)
            {
                try
                {
                    DirectoryInfo SubDir = new DirectoryInfo(Dirs[i]);
                    // Same exclusion as in GetDirSize, so the copy never recurses into its own
                    // output. Both methods must use the same rule, or the totals and the progress
                    // will disagree.
                    if (!SubDir.FullName.Equals(Path.GetFullPath(DestinationDir)))
                    {
                        CopyDirectory(SubDir.FullName, DestDir + "\\" + SubDir.Name);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// This function finishes the backup properly.
        /// </summary>
        public void FinishBackup()
        {
            // The scroll bars are turned back on only when the run finishes; they were turned off
            // while the log was being written.
            context.Send(delegate { info.RichTextBoxScrollBars(progress, RichTextBoxScrollBars.Both, true); }, null);
            // This MessageBox is shown from the worker thread, not through context, so it has no
            // owner window.
            MessageBox.Show("Backup Complete!", "IxviNex Backup", MessageBoxButtons.OK);
            context.Send(delegate { info.ChangeControlBox(progress, true); }, null);
            // Passing false keeps the progress window open so the log stays readable. The call
            // then aborts the current thread, so nothing after it runs.
            CancelBackup(false);
        }

        /// <summary>
        /// This function is designed to either cancel the backup or clean things up after it's complete.
        /// </summary>
        /// <param name="CloseProgress">if set to <c>true</c> [close progress].</param> whether to close the progress window.
        public void CancelBackup(bool CloseProgress = true)
        {
            if (CloseProgress)
            {
                context.Send(delegate { info.HideProgress(progress); }, null);
            }
            // Only basic backups clear the list, because a selective list belongs to the user's
            // choices and is kept for the next run.
            if (BackupTypeNum == 0)
            {
                DirectoryList.Clear();
            }
            context.Send(delegate { info.ChangeBackupStatus(main, "Start Backup"); }, null);
            // A thread that has already stopped is not aborted again.
            if (!BackupThread.ThreadState.Equals(System.Threading.ThreadState.Stopped))
            {
                // Thread.Abort raises ThreadAbortException inside the backup thread. When this
                // runs on that thread (via FinishBackup), the thread aborts itself, so nothing
                // after this call in that thread's stack runs.
                BackupThread.Abort();
            }
        }
        #endregion
    }
}
