using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace windows_tray.Tests
{
    public class PrincipalTests
    {
        private static object Field(Principal form, string name)
        {
            // GetValue is called on whatever GetField returns, so a renamed or missing field fails
            // as an exception here rather than as an assertion.
            return typeof(Principal).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The stand-in's state file for the service that the form watches.
        /// </summary>
        private static string StateFile(Principal form)
        {
            return Path.Combine(Path.GetTempPath(), ((ServiceController)Field(form, "service")).ServiceName);
        }

        private static Principal FormWithService(string state)
        {
            Principal form = new Principal();
            // The file can only be written after the form exists, since its path comes from the
            // form's controller. Tests that check the display call Show later, so Load sees this
            // state.
            File.WriteAllText(StateFile(form), state);
            return form;
        }

        private static string State(Principal form)
        {
            return File.ReadAllText(StateFile(form)).Trim();
        }

        private static void AssertShows(Principal form, bool started)
        {
            Assert.Equal(started, ((NotifyIcon)Field(form, "notifyStarted")).Visible);
            Assert.Equal(!started, ((NotifyIcon)Field(form, "notifyStopped")).Visible);
        }

        private static void Click(Principal form, string item)
        {
            ((ToolStripMenuItem)Field(form, item)).PerformClick();
        }

        [Theory]
        [InlineData("stopped", false)]
        [InlineData("running", true)]
        public void LoadShowsTheServiceState(string state, bool started)
        {
            using (Principal form = FormWithService(state))
            {
                form.Show();
                AssertShows(form, started);
            }
        }

        [Fact]
        public void TimerTickFollowsTheServiceState()
        {
            using (Principal form = FormWithService("stopped"))
            {
                form.Show();
                File.WriteAllText(StateFile(form), "running");
                Timer timer = (Timer)Field(form, "tmrUpdate");
                Assert.True(timer.Enabled);
                // OnTick is protected, so it is invoked by reflection to run one tick at once. The
                // file changed after Show, so the assertion holds only if the tick reads the state
                // again rather than reusing what Load saw.
                typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
                AssertShows(form, true);
            }
        }

        [Fact]
        public void StartItemStartsAStoppedService()
        {
            using (Principal form = FormWithService("stopped"))
            {
                // The item is clicked without Show, so this runs without the form being loaded.
                Click(form, "StartService");
                Assert.Equal("running", State(form));
            }
        }

        [Fact]
        public void StopItemStopsARunningService()
        {
            using (Principal form = FormWithService("running"))
            {
                Click(form, "StopService");
                Assert.Equal("stopped", State(form));
            }
        }

        /// <summary>
        /// When the service controller refuses, the item falls back to the net command (stubs/net
        /// here), which finds nothing to do; when net can't be started, as when the user declines
        /// the elevation prompt, the item leaves the service as it is.
        /// </summary>
        [Theory]
        [InlineData("running", "StartService", true)]
        [InlineData("stopped", "StopService", true)]
        [InlineData("running", "StartService", false)]
        [InlineData("stopped", "StopService", false)]
        public void RefusedItemFallsBackToNet(string state, string item, bool netFound)
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            if (!netFound)
            {
                // The tests' own folder holds no net.
                Environment.SetEnvironmentVariable("PATH", AppDomain.CurrentDomain.BaseDirectory);
            }
            try
            {
                using (Principal form = FormWithService(state))
                {
                    Click(form, item);
                    // The wait gives a started net process time to finish before the file is read.
                    // In every case the state must come out unchanged.
                    Thread.Sleep(500);
                    Assert.Equal(state, State(form));
                }
            }
            finally
            {
                // PATH is restored in finally, so a failed assertion still leaves net findable for
                // later tests.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void QuitItemEndsTheProgram()
        {
            Principal form = null;
            Thread program = new Thread(() =>
            {
                form = new Principal();
                form.Shown += (sender, e) => Click(form, "Quit");
                Application.Run(form);
            });
            // As a background thread, a form that never quits cannot keep the test process alive
            // after Join times out.
            program.IsBackground = true;
            program.Start();
            // Join returns true only if clicking Quit from the Shown handler ended Application.Run
            // within 30 seconds.
            Assert.True(program.Join(30000));
            // Both icons must be hidden once the program ends, so none is left behind in the tray.
            Assert.False(((NotifyIcon)Field(form, "notifyStarted")).Visible);
            Assert.False(((NotifyIcon)Field(form, "notifyStopped")).Visible);
        }
    }
}
