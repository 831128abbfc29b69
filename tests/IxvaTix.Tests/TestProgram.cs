using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxvaTix;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IxvaTix.Tests
{
    /// <summary>
    /// Starts the program through its own entry point on a thread of its own and reaches its windows.
    /// </summary>
    public sealed class TestProgram : IDisposable
    {
        public frmMain Main;
        Thread UiThread;
        Exception Failure;

        public TestProgram()
        {
            Application.ThreadException += Failed; // What the program's UI thread throws fails the test.
            UiThread = new Thread(() =>
            {
                try { typeof(frmMain).Assembly.EntryPoint.Invoke(null, null); }
                catch (Exception ex) { Failure = ex; }
            });
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
            WaitFor(() => Failure != null || ((Main = (frmMain)FindForm("frmMain")) != null && Main.Visible));
            ThrowFailure();
        }

        void Failed(object sender, ThreadExceptionEventArgs e)
        {
            Failure = e.Exception;
        }

        public void ThrowFailure()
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
            if (Failure == null)
                Ui(() => Main.Close());
            UiThread.Join(10000);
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

        public void WaitFor(string Start, int Seconds = 30)
        {
            TestProgram.WaitFor(() => Seen.Any(t => t.StartsWith(Start)), Seconds);
        }

        public void Dispose()
        {
            Running = false;
            Watcher.Join();
        }
    }
}
