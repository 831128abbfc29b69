/*
 * Starts the program through its entry point and checks the main window's title, its two backup
 * types in order, the Start button's text and the visible folder list.
 */
using System.Linq;
using Xunit;

namespace IxvaTix.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheMainWindow()
        {
            using (new MessageBoxCloser())
            using (TestProgram Program = new TestProgram())
            {
                Assert.Equal("IxviNex Backup", Program.Ui(() => Program.Main.Text));
                Assert.Equal(new object[] { "Basic Backup", "Selective Backup" }, Program.Ui(() => Program.Main.cmbBackupType.Items.Cast<object>().ToArray()));
                Assert.Equal("Start Backup", Program.Ui(() => Program.Main.btnStartBackup.Text));
                Assert.True(Program.Ui(() => Program.Main.lstDirList.Visible));
            }
        }
    }
}
