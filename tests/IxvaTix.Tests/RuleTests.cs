/*
 * Checks clsBackup and clsInfo directly, without starting the program: the size count, the
 * percentage cap and the free-space refusal. Each check runs through TestProgram.OnUiThread, since
 * the forms they make must be created on the one UI thread the tests share.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace IxvaTix.Tests
{
    /// <summary>
    /// The rules that the backups rest on, through clsBackup and clsInfo.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SizeCountsSubdirectoriesOnlyWhenIncluded()
        {
            string Dir = Path.Combine(Path.GetTempPath(), "IxvaTixTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir + "/Sub");
            File.WriteAllText(Dir + "/a.txt", new string('a', 10));
            File.WriteAllText(Dir + "/Sub/b.txt", new string('b', 20));
            try
            {
                TestProgram.OnUiThread(() =>
                {
                    clsBackup Backup = new clsBackup(new clsInfo(), new frmMain());
                    Backup.DestinationDir = "/backup\\" + Environment.UserName + "'s Backup"; // As the backup sets it.
                    Backup.GetDirSize(Dir);
                    // With subdirectories off, only the 10 bytes of a.txt count.
                    Assert.Equal(10, Backup.OriginalDirSize);

                    // The count is reset before the second pass; 30 is 10 from a.txt plus 20 from
                    // Sub/b.txt.
                    Backup.OriginalDirSize = 0;
                    Backup.IncludeSubdirectories = true;
                    Backup.GetDirSize(Dir);
                    Assert.Equal(30, Backup.OriginalDirSize);
                });
            }
            finally
            {
                Directory.Delete(Dir, true);
            }
        }

        [Fact]
        public void PercentageStopsAt100()
        {
            TestProgram.OnUiThread(() =>
            {
                frmBackupProgress Progress = new frmBackupProgress();
                // 3 MB copied out of 2 MB would be 150%; the label and bar stop at 100, and 3 MB
                // shows as 0 GB.
                new clsInfo().UpdatePercentages(3 << 20, 2 << 20, Progress);
                Assert.Equal("100%", Progress.lblPercentage.Text);
                Assert.Equal(100, Progress.ProgressBar.Value);
                Assert.Equal("Data Copied: 3 MB (0 GB)", Progress.lblDataCopied.Text);
            });
        }

        [Fact]
        public void BackupLargerThanTheFreeSpaceIsRefused()
        {
            using (MessageBoxCloser Closer = new MessageBoxCloser())
            {
                TestProgram.OnUiThread(() =>
                {
                    clsInfo Info = new clsInfo();
                    frmMain Main = new frmMain();
                    frmBackupProgress Progress = new frmBackupProgress();
                    clsBackup Backup = new clsBackup(Info, Main);
                    Backup.context = new SynchronizationContext(); // Runs each UI update on this thread.
                    Backup.BackupThread = new Thread(() => { });
                    Backup.BackupThread.Start();
                    Backup.BackupThread.Join();
                    Backup.DestinationDir = Path.GetTempPath();
                    // The button reads as it does during a run, so the test can see whether the
                    // check resets it.
                    Main.btnStartBackup.Text = "Cancel Backup";

                    // 1 MB fits the free space of the temp folder, so the button stays and the
                    // free space shows a positive GB count.
                    Backup.OriginalDirSize = 1 << 20;
                    Info.UpdateProgressOnLoad(Backup, Progress);
                    Assert.Equal("Cancel Backup", Main.btnStartBackup.Text);
                    Assert.True(double.Parse(Progress.lblSpaceDisk.Text.Replace(" GB", "")) > 0);

                    // 1e18 bytes is about a billion GB, more than the disk holds, so the button
                    // goes back to Start Backup.
                    Backup.OriginalDirSize = 1e18;
                    Info.UpdateProgressOnLoad(Backup, Progress);
                    Assert.Equal("Start Backup", Main.btnStartBackup.Text);
                });
                // One message over both checks shows that the 1 MB check raised none.
                Assert.Equal(new[] { "You do not have enough remaining disk space to continue with the backup! Please free some disk space before attempting the backup again." }, Closer.Seen);
            }
        }
    }
}
