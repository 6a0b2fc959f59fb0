/*
 * Checks that Settings survive a save and load, that the main window opens at the saved bounds,
 * and that SettingsDialog writes edits back on OK. The round-trip test writes the real per-user
 * settings file, so it keeps the old content and restores or deletes it afterwards. The window
 * test sets Program.AppSettings before the window is constructed, then waits for the licence
 * dialog the window opens without a licence and closes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenveNix.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsSurviveASaveAndLoad()
        {
            // The path is the local application data subfolder plus the assembly file name with
            // .settings.config.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "garbelio", Path.GetFileName(typeof(Settings).Assembly.Location) + ".settings.config");
            // Null marks that no file existed, so finally deletes the file rather than restoring
            // it.
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                Settings settings = new Settings() { LogPath = Path.GetTempPath(), DetailsTemplate = "/tmp/view.xslt", UseWindowPosSize = false, WindowWidth = 800, WindowState = FormWindowState.Maximized };
                settings.TotalReadsIndicator.Red = 12345;
                settings.Save();

                Settings loaded = Settings.LoadSettings();
                Assert.Equal(Path.GetTempPath(), loaded.LogPath);
                Assert.Equal("/tmp/view.xslt", loaded.DetailsTemplate);
                Assert.False(loaded.UseWindowPosSize);
                Assert.Equal(800, loaded.WindowWidth);
                Assert.Equal(FormWindowState.Maximized, loaded.WindowState);
                Assert.Equal(12345, loaded.TotalReadsIndicator.Red);
                // Nested values can also be read by a dotted path through GetValue.
                Assert.Equal(12345, loaded.GetValue("TotalReadsIndicator.Red"));
            }
            finally
            {
                if (kept == null)
                    File.Delete(file);
                else
                    File.WriteAllText(file, kept);
            }
        }

        [Fact]
        public void TheWindowStandsAtItsSavedPlace()
        {
            // UseWindowPosSize is true, so the window is expected to take its position and size
            // from these values.
            Program.AppSettings = new Settings() { UseWindowPosSize = true, Left = 200, Top = 150, WindowWidth = 800, WindowHeight = 600 };
            using (var window = new ProfilerMainWindow())
            {
                window.Show();
                Application.DoEvents();
                // Bounds are recorded after the first round of messages, before the wait for the
                // licence dialog.
                Rectangle shown = window.Bounds;

                // Without a licence the window opens the licence dialog a moment after the start;
                // close it as a user would, so that it does not open under a later test.
                var closer = new Timer() { Interval = 20 };
                closer.Tick += delegate
                {
                    LicenseWindow licenseWindow = Application.OpenForms.OfType<LicenseWindow>().FirstOrDefault();
                    if (licenseWindow != null)
                    {
                        closer.Stop();
                        licenseWindow.Close();
                    }
                };
                closer.Start();
                // The loop pumps messages until the timer has stopped itself after closing the
                // dialog, or for at most ten seconds.
                for (DateTime end = DateTime.Now.AddSeconds(10); closer.Enabled && DateTime.Now < end; )
                    Application.DoEvents();
                closer.Dispose();

                // Expected: position 200, 150 and size 800 by 600, exactly as saved.
                Assert.Equal(new Rectangle(200, 150, 800, 600), shown);
            }
        }

        [Fact]
        public void TheDialogKeepsEditsOnOK()
        {
            using (var dialog = new SettingsDialog() { Settings = new Settings() })
            {
                dialog.Show();
                LoadTests.Get<TextBox>(dialog, "txtLogFolder").Text = "/var/log/profiler";
                // Unchecking chkPersistLocation is expected to turn UseWindowPosSize off, as the
                // assertion below checks.
                LoadTests.Get<CheckBox>(dialog, "chkPersistLocation").Checked = false;
                LoadTests.Get<Button>(dialog, "btnOK").PerformClick();

                Assert.Equal("/var/log/profiler", dialog.Settings.LogPath);
                Assert.False(dialog.Settings.UseWindowPosSize);
            }
        }
    }
}
