using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxvaTix;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IxvaTix.Tests
{
    /// <summary>
    /// Starts the program through its own entry point and reaches its windows. Every start runs on one thread:
    /// Mono's WindowsFormsSynchronizationContext sends to the thread that made the first control in the process.
    /// </summary>
    public sealed class TestProgram : IDisposable
    {
        static readonly BlockingCollection<Action> UiWork = new BlockingCollection<Action>();
        public frmMain Main;
        ManualResetEvent Ended = new ManualResetEvent(false);
        Exception Failure;

        static TestProgram()
        {
            BlockingCollection<Action> Queue = UiWork; // The thread must not wait on this class's static constructor.
            Thread UiThread = new Thread(() =>
            {
                foreach (Action Work in Queue.GetConsumingEnumerable())
                    Work();
            });
            UiThread.IsBackground = true;
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
            OnUiThread(() => new Control().Dispose());
        }

        /// <summary>
        /// Runs the code on the program's thread while no program runs, and waits for it.
        /// </summary>
        public static void OnUiThread(Action Code)
        {
            Exception Error = null;
            ManualResetEvent Done = new ManualResetEvent(false);
            UiWork.Add(() =>
            {
                try { Code(); }
                catch (Exception ex) { Error = ex; }
                Done.Set();
            });
            Done.WaitOne();
            if (Error != null)
                throw new Exception("The code threw", Error);
        }

        public TestProgram(bool KeepSettings = false)
        {
            Application.ThreadException += Failed; // What the program's UI thread throws fails the test.
            UiWork.Add(() =>
            {
                try
                {
                    if (!KeepSettings)
                        File.Delete(new clsInfo().SettingsDir);
                    typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception ex) { Failure = ex; }
                Ended.Set();
            });
            WaitFor(() => Failure != null || ((Main = (frmMain)FindForm("frmMain")) != null && Main.Visible));
            ThrowFailure();
            // Under Mono the window reads as visible while it is still being shown; the program is started once
            // its message loop goes idle.
            ManualResetEvent Idle = new ManualResetEvent(false);
            EventHandler OnIdle = null;
            OnIdle = (sender, e) => { Application.Idle -= OnIdle; Idle.Set(); };
            Ui(() => Application.Idle += OnIdle);
            Idle.WaitOne();
        }

        void Failed(object sender, ThreadExceptionEventArgs e)
        {
            Failure = e.Exception;
        }

        void ThrowFailure()
        {
            if (Failure != null)
                throw new Exception("The program threw", Failure);
        }

        public static Form FindForm(string Name)
        {
            try
            {
                return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == Name);
            }
            catch (InvalidOperationException) // The list changed while it was read.
            {
                return null;
            }
        }

        /// <summary>
        /// Runs the code on the program's UI thread and returns what it gives.
        /// </summary>
        public T Ui<T>(Func<T> Code)
        {
            return (T)Main.Invoke(Code);
        }

        public void Ui(Action Code)
        {
            Main.Invoke(Code);
        }

        public T Control<T>(string Name) where T : Control
        {
            return (T)Main.Controls.Find(Name, true)[0];
        }

        public void Click(string Button)
        {
            Ui(() => Control<Button>(Button).PerformClick());
        }

        /// <summary>
        /// Sets the backup type, the destination and the subdirectory box as the user does.
        /// </summary>
        public void Choose(int BackupType, string Destination, bool IncludeSubdirectories)
        {
            Ui(() =>
            {
                Main.cmbBackupType.SelectedIndex = BackupType;
                Control<TextBox>("txtDestination").Text = Destination;
                Control<CheckBox>("chkIncludeSubdirectories").Checked = IncludeSubdirectories;
            });
        }

        /// <summary>
        /// Starts a backup, with the Start button or as Start says, and waits until it is complete and the button
        /// reads "Start Backup" again.
        /// </summary>
        public void RunBackup(MessageBoxCloser Closer, Action Start = null)
        {
            int Done = Closer.Count("Backup Complete!");
            (Start ?? (() => Click("btnStartBackup")))();
            WaitFor(() => Closer.Count("Backup Complete!") > Done);
            WaitFor(() => Ui(() => Main.btnStartBackup.Text) == "Start Backup");
        }

        /// <summary>
        /// Tells whether the program's message loop has ended within the given seconds.
        /// </summary>
        public bool HasEnded(int Seconds)
        {
            return Ended.WaitOne(Seconds * 1000);
        }

        public static void WaitFor(Func<bool> Condition, int Seconds = 30)
        {
            DateTime End = DateTime.Now.AddSeconds(Seconds);
            while (!Condition())
            {
                if (DateTime.Now > End)
                    throw new TimeoutException("The program did not get there in " + Seconds + " s.");
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Application.ThreadException -= Failed;
            if (Failure == null && !HasEnded(0))
                Ui(() => Main.Close());
            HasEnded(10);
            // The process would end here. The windows that stay open (the progress window cancels its own closing)
            // are disposed, so that the next test finds only its own.
            OnUiThread(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    f.Dispose();
            });
            ThrowFailure();
        }
    }

    /// <summary>
    /// Answers every message box the program shows, on any thread, and keeps their texts, so that no test waits on one.
    /// </summary>
    public sealed class MessageBoxCloser : IDisposable
    {
        public DialogResult Answer = DialogResult.OK;
        readonly List<string> Texts = new List<string>();
        readonly HashSet<Form> Answered = new HashSet<Form>();
        readonly Thread Watcher;
        volatile bool Running = true;

        public MessageBoxCloser()
        {
            Watcher = new Thread(Watch) { IsBackground = true };
            Watcher.Start();
        }

        void Watch()
        {
            while (Running)
            {
                Form[] Forms;
                try { Forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form f in Forms.Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !Answered.Contains(f)))
                {
                    Answered.Add(f);
                    // Mono's message box keeps its text in this field.
                    string Text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    lock (Texts) Texts.Add(Text);
                    DialogResult Result = Answer;
                    f.BeginInvoke(new Action(() => f.DialogResult = Result));
                }
                Thread.Sleep(50);
            }
        }

        public string[] Seen
        {
            get { lock (Texts) return Texts.ToArray(); }
        }

        public int Count(string Start)
        {
            return Seen.Count(t => t.StartsWith(Start));
        }

        public void Dispose()
        {
            Running = false;
            Watcher.Join();
        }
    }
}
