/*
 * Runs a minimal HTTP server on a loopback port and makes it the process-wide default web proxy,
 * so the program's update requests that use the default proxy reach this server. The constructor
 * starts the server thread, swaps the proxy and deletes the program's update-state file. Dispose
 * stops the listener, restores the proxy and deletes that file again. The tests change the served
 * version string and whether the program download succeeds between steps, and each request line is
 * recorded so a test can count what the program asked for.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IxvaTix.Tests
{
    /// <summary>
    /// The About window and the update check, against an update site that the test runs on 127.0.0.1 and that the
    /// program reaches as its proxy.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which the constructor reads back from
        /// LocalEndpoint to build the proxy address.
        /// </summary>
        readonly TcpListener Site = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Captured when the object is built, before the constructor replaces the proxy, so Dispose
        /// can put it back.
        /// </summary>
        readonly IWebProxy FormerProxy = WebRequest.DefaultWebProxy;
        readonly List<string> Requests = new List<string>();
        /// <summary>
        /// Volatile because the test thread writes these two fields while the server thread reads
        /// them.
        /// </summary>
        volatile string Version = "1.1";
        volatile bool ProgramServed = true;
        string UpdateDir;

        public UpdateTests()
        {
            Site.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)Site.LocalEndpoint).Port);
            TestProgram.OnUiThread(() => UpdateDir = new clsInfo().UpdateDir);
            // With no state file, the program checks for updates at start, which the first test
            // relies on.
            File.Delete(UpdateDir);
        }

        /// <summary>
        /// Answers the version file with Version, version 1.1's program with a few bytes while ProgramServed, and
        /// anything else with 404.
        /// </summary>
        void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient Client = Site.AcceptTcpClient())
                    {
                        NetworkStream Stream = Client.GetStream();
                        StreamReader Reader = new StreamReader(Stream);
                        // Keeps the request line, then discards header lines up to the blank line
                        // that ends them; a null at end of stream also stops the loop.
                        string Request = Reader.ReadLine();
                        while (!string.IsNullOrEmpty(Reader.ReadLine())) { }
                        // Locked because the test thread reads Requests while this thread adds to
                        // it.
                        lock (Requests) Requests.Add(Request);
                        // A request sent through a proxy carries the full URL, so Contains matches
                        // the path whatever the host; the space in the program's file name arrives
                        // escaped as %20.
                        bool Found = Request.Contains("/updates/ixvatixupdate.txt") || (ProgramServed && Request.Contains("/updates/IxvaTix/IxviNex%20Backup%20v1.1.exe"));
                        // A 404 gets an empty body, the version file gets Version, and the program
                        // file gets the text "program".
                        byte[] Body = Encoding.ASCII.GetBytes(!Found ? "" : Request.Contains(".txt") ? Version : "program");
                        // Content-Length plus Connection: close tells the client where the body
                        // ends and that the socket closes after this one reply.
                        byte[] Head = Encoding.ASCII.GetBytes("HTTP/1.1 " + (Found ? "200 OK" : "404 Not Found") + "\r\nContent-Length: " + Body.Length + "\r\nConnection: close\r\n\r\n");
                        Stream.Write(Head, 0, Head.Length);
                        Stream.Write(Body, 0, Body.Length);
                    }
                }
            }
            catch (SocketException) { } // The test stopped the site.
        }

        public void Dispose()
        {
            Site.Stop();
            WebRequest.DefaultWebProxy = FormerProxy;
            File.Delete(UpdateDir);
        }

        [Fact]
        public void CheckOffersANewerVersionOnlyAndAboutOpensAgain()
        {
            using (MessageBoxCloser Closer = new MessageBoxCloser { Answer = DialogResult.No })
            {
                using (TestProgram Program = new TestProgram())
                {
                    // No UpdateDir yet: the program checks at start, and the user declines.
                    TestProgram.WaitFor(() => File.Exists(UpdateDir));
                    Assert.Equal(new[] { "An update is available for the IxviNex Backup. Would you like to update your software now?" }, Closer.Seen);
                    Assert.Equal("Prompt for update: No", File.ReadAllText(UpdateDir));

                    // With 1.0 served, the version is no longer newer, so the manual check from
                    // About must report that there is nothing to update.
                    Version = "1.0";
                    Program.Click("btnAbout");
                    frmInfo About = (frmInfo)TestProgram.FindForm("frmInfo");
                    Program.Ui(() => ((Button)About.Controls.Find("btnUpdate", true)[0]).PerformClick());
                    TestProgram.WaitFor(() => Closer.Count("There are no updates available for the IxviNex Backup at the moment.") == 1);

                    Program.Ui(() => About.Close());
                    // The same frmInfo instance becomes visible again after the next click, so
                    // closing it must not end that form for good.
                    Assert.False(Program.Ui(() => About.Visible));
                    Program.Click("btnAbout");
                    Assert.True(Program.Ui(() => About.Visible));
                }
                using (new TestProgram(KeepSettings: true))
                {
                    // Gives the restarted program time to make a start-up request if it were going
                    // to.
                    Thread.Sleep(500);
                }
                // One request from the check at start and one from the About button.
                Assert.Equal(2, Requests.Count); // The declined update is not asked for again at start.
            }
        }

        [Fact]
        public void UpdateDownloadsTheNewVersionAndEndsTheProgram()
        {
            string Download = Application.StartupPath + "/IxviNex Backup v1.1.exe";
            CultureInfo Former = CultureInfo.DefaultThreadCurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE"); // Writes 1.1 as "1,1".
            // The program download answers 404 until this is set back to true.
            ProgramServed = false;
            try
            {
                using (MessageBoxCloser Closer = new MessageBoxCloser { Answer = DialogResult.Yes })
                using (TestProgram Program = new TestProgram())
                {
                    // The download fails: the program says so and goes on.
                    TestProgram.WaitFor(() => Closer.Count("The update could not be downloaded.") == 1);
                    Assert.False(Program.HasEnded(1));
                    // A failed download leaves no state file behind.
                    Assert.False(File.Exists(UpdateDir));

                    ProgramServed = true;
                    Program.Click("btnAbout");
                    Program.Ui(() => ((Button)TestProgram.FindForm("frmInfo").Controls.Find("btnUpdate", true)[0]).PerformClick());
                    Assert.True(Program.HasEnded(30));
                    Assert.Equal("program", File.ReadAllText(Download));
                    Assert.Equal("IxviNex Backup - 100%", Program.Main.Text);
                    Assert.Contains("named IxviNex Backup v1.1 and", Closer.Seen[5]);
                    Assert.Equal("Prompt for update: No", File.ReadAllText(UpdateDir));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so later tests get the former culture and no
                // leftover download.
                CultureInfo.DefaultThreadCurrentCulture = Former;
                File.Delete(Download);
            }
        }
    }
}
