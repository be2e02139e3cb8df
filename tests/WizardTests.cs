/*
 * Drives the wizard pages through their own controls and checks which page is visible and what
 * files they write. Each test gets a fresh temporary folder as its current directory. Tests that
 * need the network start a local Python HTTP server and point the settings at it. Pump runs the
 * message loop until a condition holds or 20 seconds pass, so timer and download steps get a
 * chance to complete.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RWOS2_Setup.My;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RWOS2_Setup.Tests
{
    /// <summary>
    /// Each test clicks the pages' own buttons, as My.MyProject.Forms joins them, in a working
    /// folder of its own: under MONO_IOMAP=all, C:\ lands there.
    /// </summary>
    public class WizardTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own random folder.
        /// </summary>
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private Process _server;

        public WizardTests()
        {
            // Relative paths, and the remapped C:\ paths, resolve inside this test's folder.
            Directory.SetCurrentDirectory(_folder);
        }

        public void Dispose()
        {
            // Disposing each default page means the next access creates a fresh one. A page this
            // test never opened is created here only to be disposed.
            foreach (Form page in new Form[] { MyProject.Forms.Updatefinder, MyProject.Forms.Form3, MyProject.Forms.Form4, MyProject.Forms.Form5 })
            {
                page.Dispose();
            }

            // The server exists only if Serve ran.
            _server?.Kill();
        }

        [Fact]
        public void StartChecksForUpdatesAndOpensTheKeyPageWhenUpToDate()
        {
            Serve("1.0.0.0");
            var updatefinder = MyProject.Forms.Updatefinder;
            updatefinder.Show();
            Assert.Equal("Checking for Updates", updatefinder.Label2.Text);
            Assert.True(updatefinder.Timer1.Enabled);

            Pump(() => MyProject.Forms.Form3.Visible);
            Assert.True(MyProject.Forms.Form3.Visible);
            Assert.False(updatefinder.Visible);

            // A server error is shown on the page, which stays.
            updatefinder.Dispose();
            MyProject.Forms.Form3.Hide();
            // The changed URL points to a file the server does not have, so the new Updatefinder
            // instance gets a 404.
            MySettings.Default["VersionUrl"] += ".missing";
            updatefinder = MyProject.Forms.Updatefinder;
            updatefinder.Show();
            Pump(() => updatefinder.Label4.Text.Contains("404"));
            Assert.Contains("404", updatefinder.Label4.Text);
            Assert.False(MyProject.Forms.Form3.Visible);
        }

        [Fact]
        public void AnotherVersionOnTheServerStartsTheUpdateUntilXEndsIt()
        {
            Serve("0.0.0.1");
            var updatefinder = MyProject.Forms.Updatefinder;
            updatefinder.Show();
            Pump(() => updatefinder.Label4.Text == "Downloading updates...");
            Assert.Equal("Downloading updates...", updatefinder.Label4.Text);
            Assert.False(MyProject.Forms.Form3.Visible);

            // Minimizing may take effect only after messages are processed, hence the Pump call
            // that follows.
            updatefinder.Button2.PerformClick();
            Pump(() => updatefinder.WindowState == FormWindowState.Minimized);
            Assert.Equal(FormWindowState.Minimized, updatefinder.WindowState);
            // Close ends the application from this page, which stops the timer and disposes the
            // form.
            updatefinder.Button1.PerformClick();
            Assert.False(updatefinder.Timer1.Enabled);
            Assert.True(updatefinder.IsDisposed);
        }

        [Fact]
        public void KeyPageLoadMakesTheSetupFolders()
        {
            MyProject.Forms.Form3.Show();
            Assert.True(Directory.Exists("C:/RWOS2/RWOS/System32bit"));
            Assert.True(Directory.Exists("C:/RWOS2/Program Files"));
        }

        [Fact]
        public void AWrongOrEmptyKeyIsRefusedAndThePageStays()
        {
            var form3 = MyProject.Forms.Form3;
            form3.Show();
            // Both a wrong key and an empty key must be refused.
            foreach (var key in new[] { "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY", "" })
            {
                form3.TextBox1.Text = key;
                form3.Button4.PerformClick();
                Assert.Equal("That Key Didn't work try again", form3.Label5.Text);
                Assert.True(form3.Visible);
                Assert.False(MyProject.Forms.Form4.Visible);
                Assert.False(File.Exists("C:/RWOS2/RWOS/System32bit/Activated.RWSYSINFO"));
            }
        }

        [Fact]
        public void SkipMarksATrialAndGoesOnToTheOptions()
        {
            var form3 = MyProject.Forms.Form3;
            form3.Show();
            form3.Button5.PerformClick();
            // A zero length means an empty trial marker file was written.
            Assert.Equal(0, new FileInfo("C:/RWOS2/RWOS/System32bit/Trial.RWSYSINFO").Length);
            Assert.True(MyProject.Forms.Form4.Visible);
            Assert.False(form3.Visible);
        }

        [Fact]
        public void UpgradeThisPcShowsNextWhichOpensForm5()
        {
            var form4 = MyProject.Forms.Form4;
            form4.Show();
            Assert.False(form4.Button4.Visible);
            // Setting Checked raises CheckedChanged at once, so the Next button's visibility can
            // be asserted straight away.
            form4.RadioButton1.Checked = true;
            Assert.True(form4.Button4.Visible);

            form4.Button4.PerformClick();
            Assert.True(MyProject.Forms.Form5.Visible);
            Assert.False(form4.Visible);
        }

        [Fact]
        public void MakeMediaDownloadsTheInstallerIso()
        {
            var www = Serve("1.0.0.0");
            Directory.CreateDirectory(Path.Combine(www, "installer"));
            File.WriteAllText(Path.Combine(www, "installer", "RWOS2+Installer.iso"), "ISO");
            Directory.CreateDirectory("C:/RWOS2/App Data/ISO/Build 2111");
            var form4 = MyProject.Forms.Form4;
            form4.Show();

            // Mono can't open the folder afterwards: Process.Start of a path ending in \ throws.
            Record.Exception(() => form4.RadioButton2.Checked = true);
            Assert.Equal("ISO", File.ReadAllText("C:/RWOS2/App Data/ISO/Build 2111/RWOS2+Installer.iso"));

            // A failed download is told, and the setup goes on.
            File.Delete(Path.Combine(www, "installer", "RWOS2+Installer.iso"));
            string caption = null;
            // MsgBox blocks until it is closed, so this timer keeps firing inside that modal loop.
            // It closes the first modal form it finds and records its caption.
            var closer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
            closer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (box.Modal)
                    {
                        caption = box.Text;
                        box.Close();
                        return;
                    }
                }
            };
            // Checking the first option first makes the second option change from unchecked to
            // checked, which starts the download again.
            form4.RadioButton1.Checked = true;
            form4.RadioButton2.Checked = true;
            closer.Dispose();
            Assert.Equal("RW Setup > Download failed", caption);
        }

        [Fact]
        public void EachPageMinimizesAndEndsTheSetupFromItsTitleBar()
        {
            var pages = new (Form Page, Button Minimize, Button Close)[]
            {
                (MyProject.Forms.Form3, MyProject.Forms.Form3.Button2, MyProject.Forms.Form3.Button1),
                (MyProject.Forms.Form4, MyProject.Forms.Form4.Button2, MyProject.Forms.Form4.Button1),
                (MyProject.Forms.Form5, MyProject.Forms.Form5.Button2, MyProject.Forms.Form5.Button1),
            };
            foreach (var (page, minimize, close) in pages)
            {
                page.Show();
                minimize.PerformClick();
                Pump(() => page.WindowState == FormWindowState.Minimized);
                Assert.Equal(FormWindowState.Minimized, page.WindowState);
                close.PerformClick();
                Assert.True(page.IsDisposed);
            }
        }

        /// <summary>
        /// Serves a folder of this test's own on 127.0.0.1, as the update and download servers do,
        /// and points the settings at it.
        /// </summary>
        private string Serve(string version)
        {
            // The server root is the www folder; version.txt lives in its raw subfolder.
            var www = Directory.CreateDirectory(Path.Combine(_folder, "www", "raw")).Parent.FullName;
            File.WriteAllText(Path.Combine(www, "raw", "version.txt"), version);
            // Port 0 lets the system pick a free port, which is released again for Python to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
            _server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {new Uri(url).Port} --bind 127.0.0.1 --directory \"{www}\"") { UseShellExecute = false });
            // The helper waits until the server actually returns this version, so later requests
            // do not race its start-up.
            Pump(() =>
            {
                try
                {
                    return new WebClient().DownloadString(url + "raw/version.txt") == version;
                }
                catch (WebException)
                {
                    return false;
                }
            });
            // Both pages read these URLs when they run, so they must be set before any page is
            // shown.
            MySettings.Default["VersionUrl"] = url + "raw/version.txt";
            MySettings.Default["IsoUrl"] = url + "installer/RWOS2+Installer.iso";
            return www;
        }

        private static void Pump(Func<bool> done)
        {
            // Pump returns quietly when time runs out, so callers assert the condition again
            // afterwards.
            for (var until = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < until;)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
