/*
 * Drives whole backups through the running program. Each test starts frmMain through its entry
 * point with TestProgram, sets the choices as a user would and starts the run. It then waits for
 * the completion message that MessageBoxCloser answers, and checks the copied files and the
 * progress window. Files live under a per-test temporary folder that Dispose deletes. The
 * basic-backup test also writes into the user's folders and removes only what it made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IxvaTix.Tests
{
    /// <summary>
    /// The main window's jobs, run through frmMain and clsBackup as the program joins them.
    /// </summary>
    public class BackupTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, and the Guid in "N" form adds 32
        /// hex digits, so two tests do not share files.
        /// </summary>
        readonly string Temp = Path.Combine(Path.GetTempPath(), "IxvaTixTests" + Guid.NewGuid().ToString("N"));
        readonly string BackupName = Environment.UserName + "'s Backup";

        /// <summary>
        /// Makes each file's parent folders first, so that "Sub/b.txt" creates Sub, and writes
        /// "data of " plus the path, which later asserts compare; with no files it creates nothing,
        /// not even Dir.
        /// </summary>
        string MakeFiles(string Dir, params string[] Files)
        {
            foreach (string f in Files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, f)));
                File.WriteAllText(Path.Combine(Dir, f), "data of " + f);
            }
            return Dir;
        }

        public void Dispose()
        {
            // A test that wrote no files leaves no Temp folder, and Directory.Delete throws on a
            // missing one.
            if (Directory.Exists(Temp))
                Directory.Delete(Temp, true);
        }

        [Fact]
        public void SelectiveBackupCopiesTheChosenFolders()
        {
            string First = MakeFiles(Temp + "/First", "a.txt", "Sub/b.txt");
            string Second = MakeFiles(Temp + "/Second", "c.txt");
            string Backup = Temp + "/Destination/" + BackupName;
            // The closer is made first and disposed last, so it keeps answering message boxes
            // while the program closes.
            using (MessageBoxCloser Closer = new MessageBoxCloser())
            using (TestProgram Program = new TestProgram())
            {
                Program.Ui(() =>
                {
                    Program.Main.AddDirectory(First);
                    // A folder that does not exist sits between the real ones; the run must still
                    // complete and copy the other two.
                    Program.Main.AddDirectory(Temp + "/Missing");
                    Program.Main.AddDirectory(Second);
                });
                // Index 1 is Selective Backup; setting it fires SelectedIndexChanged, which
                // refills the list box from DirectoryList.
                Program.Choose(1, Temp + "/Destination", false);
                Program.RunBackup(Closer);

                Assert.Equal("data of a.txt", File.ReadAllText(Backup + "/First/a.txt"));
                Assert.True(File.Exists(Backup + "/Second/c.txt"));
                // With subdirectories off, only the top-level files are copied and Sub is not
                // made.
                Assert.False(Directory.Exists(Backup + "/First/Sub"));
                // The progress window stays open after the run, so it can be found by name and
                // read.
                frmBackupProgress Progress = (frmBackupProgress)TestProgram.FindForm("frmBackupProgress");
                Assert.Equal("Selective Backup", Program.Ui(() => Progress.lblTypeBackup.Text));
                Assert.Equal("100%", Program.Ui(() => Progress.lblPercentage.Text));
                Assert.Contains("Copying from '" + Second + "/c.txt'", Program.Ui(() => Progress.txtProgress.Text));

                Program.Choose(1, Temp + "/Destination", true);
                Program.RunBackup(Closer);

                Assert.True(File.Exists(Backup + "/First/Sub/b.txt"));
                // DestinationDir is set from the text box before each run, so the backup folder
                // name must not stack inside the previous run's folder.
                Assert.False(Directory.Exists(Backup + "/" + BackupName));
            }
        }

        [Fact]
        public void BackupLeavesOutItsOwnDestination()
        {
            string Source = MakeFiles(Temp + "/Source", "a.txt", "Sub/b.txt");
            using (MessageBoxCloser Closer = new MessageBoxCloser())
            using (TestProgram Program = new TestProgram())
            {
                Program.Ui(() => Program.Main.AddDirectory(Source));
                // The destination is the source itself, so the backup folder lands inside a folder
                // being copied.
                Program.Choose(1, Source, true);
                Program.RunBackup(Closer);
                Program.RunBackup(Closer); // Now the destination holds copies that must not be counted.

                Assert.True(File.Exists(Source + "/" + BackupName + "/Source/Sub/b.txt"));
                Assert.False(Directory.Exists(Source + "/" + BackupName + "/Source/" + BackupName));
                frmBackupProgress Progress = (frmBackupProgress)TestProgram.FindForm("frmBackupProgress");
                // 100% after the second run shows that the earlier copy was left out of the total
                // as well as out of the copy.
                Assert.Equal("100%", Program.Ui(() => Progress.lblPercentage.Text));
            }
        }

        [Fact]
        public void BasicBackupCopiesTheUsersFolders()
        {
            // The first two characters of the working directory, such as "C:" from "C:\build".
            string Drive = Environment.CurrentDirectory.Substring(0, 2);
            string User = Drive + "/Documents and Settings/" + Environment.UserName;
            // Records which of the two folders the test creates, so the finally block removes only
            // those.
            string[] Made = new[] { "Desktop", "Favorites" }.Where(f => !Directory.Exists(User + "/" + f)).ToArray();
            MakeFiles(User, "Desktop/d.txt", "Favorites/f.txt");
            try
            {
                using (MessageBoxCloser Closer = new MessageBoxCloser())
                using (TestProgram Program = new TestProgram())
                {
                    // Index 0 is Basic Backup; the Start click clears the list box, and the run
                    // fills it with the folders it finds.
                    Program.Choose(0, Temp + "/Destination", false);
                    Program.RunBackup(Closer);

                    // Each of the three folders that exists is listed; "My Documents" is there only if it was before.
                    string Listed = Drive + "\\Documents and Settings\\" + Environment.UserName + "\\";
                    // The expected entries use backslashes and the order Desktop, My Documents,
                    // Favorites.
                    Assert.Equal(new[] { "Desktop", "My Documents", "Favorites" }.Where(f => Directory.Exists(User + "/" + f)).Select(f => Listed + f),
                        Program.Ui(() => Program.Main.lstDirList.Items.Cast<string>().ToArray()));
                    Assert.True(File.Exists(Temp + "/Destination/" + BackupName + "/Desktop/d.txt"));
                    Assert.True(File.Exists(Temp + "/Destination/" + BackupName + "/Favorites/f.txt"));
                }
            }
            finally
            {
                foreach (string f in Made)
                    Directory.Delete(User + "/" + f, true);
            }
        }

        [Fact]
        public void CancelStopsTheCopy()
        {
            // Forty files of 50 MB make 2000 MB in all, so the copy lasts long enough to cancel
            // midway.
            string Source = MakeFiles(Temp + "/Many", Enumerable.Range(0, 40).Select(i => i + ".txt").ToArray());
            foreach (string f in Directory.GetFiles(Source))
            {
                using (FileStream Stream = File.OpenWrite(f))
                    Stream.SetLength(50 << 20); // 50 MB each, sparse, so that each copy takes a while.
            }
            string Copy = Temp + "/Destination/" + BackupName + "/Many";
            using (MessageBoxCloser Closer = new MessageBoxCloser())
            using (TestProgram Program = new TestProgram())
            {
                Program.Ui(() => Program.Main.AddDirectory(Source));
                Program.Choose(1, Temp + "/Destination", false);
                Program.Click("btnStartBackup");
                TestProgram.WaitFor(() => Directory.Exists(Copy) && Directory.GetFiles(Copy).Length > 0);
                // The same button now cancels, because btnStartBackup_Click calls CancelBackup
                // when its text reads "Cancel Backup".
                Program.Click("btnStartBackup");

                Assert.Equal("Start Backup", Program.Ui(() => Program.Main.btnStartBackup.Text));
                Assert.True(Program.Ui(() => Program.Main.cmbBackupType.Enabled));
                Assert.False(TestProgram.FindForm("frmBackupProgress")?.Visible ?? false);
                // The count taken after half a second must not grow over the next second, so
                // copying has stopped, and fewer than 40 shows it stopped before the end.
                Thread.Sleep(500);
                int Copied = Directory.GetFiles(Copy).Length;
                Thread.Sleep(1000);
                Assert.Equal(Copied, Directory.GetFiles(Copy).Length);
                Assert.True(Copied < 40);
            }
        }

        /// <summary>
        /// Both calls come from the C library; setfsuid changes the filesystem user of the calling
        /// thread only, and putting it back to 0 assumes the tests run as root.
        /// </summary>
        [DllImport("libc")]
        static extern int setfsuid(int Uid);

        [DllImport("libc")]
        static extern int chmod(string Path, int Mode);

        [Fact]
        public void FoldersThatCannotBeReadOrMadeAreReportedAndTheRestIsCopied()
        {
            string First = MakeFiles(Temp + "/First", "a.txt", "Locked/b.txt");
            string Second = MakeFiles(Temp + "/Second", "c.txt");
            string Third = MakeFiles(Temp + "/Third", "d.txt");
            Directory.CreateDirectory(Temp + "/Destination");
            // Closed keeps the mode it was made with, while Destination is opened to all.
            Directory.CreateDirectory(Temp + "/Closed");
            chmod(First + "/Locked", 0);
            chmod(Second, 0);
            chmod(Temp + "/Destination", Convert.ToInt32("777", 8));
            using (MessageBoxCloser Closer = new MessageBoxCloser())
            using (TestProgram Program = new TestProgram())
            {
                Program.Ui(() =>
                {
                    Program.Main.AddDirectory(First);
                    Program.Main.AddDirectory(Second);
                    Program.Main.AddDirectory(Third);
                    // The settings path is built with backslashes, which become slashes for the
                    // file calls; writing "" empties any earlier settings.
                    string Settings = new clsInfo().SettingsDir.Replace('\\', '/');
                    File.WriteAllText(Settings, "");
                    chmod(Settings, Convert.ToInt32("666", 8)); // So that the start can save the settings.
                });
                List<string> Logs = new List<string>();
                foreach (string Destination in new[] { Temp + "/Destination", Temp + "/Closed" })
                {
                    Program.Choose(1, Destination, true);
                    // The Start button is pressed on the UI thread while that thread's filesystem
                    // user is lowered.
                    Program.RunBackup(Closer, () => Program.Ui(() =>
                    {
                        setfsuid(65534); // The backup's thread is made now and runs as a user who may read no locked folder.
                        try
                        {
                            Program.Main.btnStartBackup.PerformClick();
                        }
                        finally
                        {
                            setfsuid(0);
                        }
                    }));
                    Logs.Add(Program.Ui(() => ((frmBackupProgress)TestProgram.FindForm("frmBackupProgress")).txtProgress.Text));
                }

                // Run one reports the locked subfolder and the unreadable Second, yet still copies
                // First's readable file and Third.
                Assert.Contains("- Error: Access to the path '" + First + "/Locked' is denied.", Logs[0]);
                Assert.Contains("- Error: Access to the path '" + Second + "' is denied.", Logs[0]);
                // Run two reports that Third's folder could not be made under Closed.
                Assert.Contains("- Error: Access to the path '" + Temp + "/Closed/" + BackupName + "/Third' is denied.", Logs[1]);
                Assert.True(File.Exists(Temp + "/Destination/" + BackupName + "/First/a.txt"));
                Assert.True(File.Exists(Temp + "/Destination/" + BackupName + "/Third/d.txt"));
            }
        }

        [Fact]
        public void StartWithoutATypeAsksForOne()
        {
            using (MessageBoxCloser Closer = new MessageBoxCloser())
            using (TestProgram Program = new TestProgram())
            {
                // Two tries show that a refused start leaves everything as it was, and the message
                // count rises by one each time.
                for (int Try = 1; Try <= 2; Try++)
                {
                    // TestProgram deleted the settings file, so Load left no backup type selected.
                    Program.Click("btnStartBackup");

                    Assert.Equal(Try, Closer.Count("Please select a valid backup type!"));
                    Assert.Equal("Start Backup", Program.Ui(() => Program.Main.btnStartBackup.Text));
                    Assert.True(Program.Ui(() => Program.Main.cmbBackupType.Enabled));
                    Assert.False(TestProgram.FindForm("frmBackupProgress")?.Visible ?? false);
                }
            }
        }

        [Fact]
        public void ChoicesAreKeptAcrossStarts()
        {
            string First = MakeFiles(Temp + "/First", "a.txt");
            string Second = MakeFiles(Temp + "/Second", "b.txt");
            using (MessageBoxCloser Closer = new MessageBoxCloser())
            {
                using (TestProgram Program = new TestProgram())
                {
                    Program.Ui(() =>
                    {
                        Program.Main.AddDirectory(First);
                        Program.Main.AddDirectory(Second);
                        // With the first entry selected, Remove Directory drops First from both
                        // the list box and DirectoryList.
                        Program.Main.lstDirList.SelectedIndex = 0;
                    });
                    Program.Click("btnRemoveDirectory");
                    Program.Choose(1, Temp + "/Destination", true);
                    Program.RunBackup(Closer);
                }
                // KeepSettings stops TestProgram deleting the file, so frmMain_Load reads the type
                // index, the destination, the flag and then the folders.
                using (TestProgram Program = new TestProgram(KeepSettings: true))
                {
                    Assert.Equal(1, Program.Ui(() => Program.Main.cmbBackupType.SelectedIndex));
                    Assert.Equal(Temp + "/Destination", Program.Ui(() => Program.Control<TextBox>("txtDestination").Text));
                    Assert.True(Program.Ui(() => Program.Control<CheckBox>("chkIncludeSubdirectories").Checked));
                    // Load sets the type last, and its SelectedIndexChanged fills the list box
                    // from DirectoryList, so only Second shows.
                    Assert.Equal(new object[] { Second }, Program.Ui(() => Program.Main.lstDirList.Items.Cast<object>().ToArray()));
                }
            }
        }
    }
}
