/*
 * Runs ProfilerMainWindow's background loader on a test folder and checks the grid, its columns
 * and the status text. Load fills the window's private fields through reflection, starts
 * LoadProfilerData on its own thread and calls Application.DoEvents until that thread ends. Get
 * and Set, also used by the other test classes, reach private instance fields by name; a wrong
 * name makes GetField return null, and the call fails with a NullReferenceException.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZenveNix.Tests
{
    public class LoadTests
    {
        /// <summary>
        /// Starts the window's loader as LoadLog does once the licence check has passed, with the
        /// grid bound to the list as bindGrid_Tick binds it, and pumps the UI thread until the
        /// loader ends.
        /// </summary>
        internal static ProfilerMainWindow Load(string folder, Filters filters)
        {
            var window = new ProfilerMainWindow();
            // The test thread's current context is handed to the window, and the DoEvents loop
            // below keeps that thread serving it while the loader runs.
            Set(window, "_uiContext", SynchronizationContext.Current);
            Set(window, "_logPath", folder);
            // Level 10000 is set directly, taking the place of the result of the check LoadLog
            // makes.
            Set(window, "_licenseLevel", 10000);
            Set(window, "_loadFilters", filters);
            var list = new ThreadedBindingList<QueryInformationView>();
            Set(window, "_queryInfo", list);
            Get<DataGridView>(window, "gridQueries").DataSource = list;

            var loader = new Thread(window.LoadProfilerData);
            loader.Start();
            while (loader.IsAlive)
                Application.DoEvents();
            // One more DoEvents after the thread ends handles work queued in its last moments.
            Application.DoEvents();
            return window;
        }

        internal static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        [Fact]
        public void EveryGoodEntryOfTheFolderBecomesAGridRow()
        {
            using (ProfilerMainWindow window = Load(LogFiles.Folder(), null))
            {
                DataGridView grid = Get<DataGridView>(window, "gridQueries");
                // The folder holds four files and the broken one fails, so three rows remain,
                // matching the status text 'Parsed 4', 'displaying 3' and '1 entries failed'.
                Assert.Equal(3, Get<ThreadedBindingList<QueryInformationView>>(window, "_queryInfo").Count);
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal(new long?[] { 50, 700, 15000 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (long?)r.Cells["TotalReads"].Value).OrderBy(r => r));
                Assert.Equal("Reads", grid.Columns["TotalReads"].HeaderText);
                Assert.Equal("Tables", grid.Columns["TableNames"].HeaderText);
                Assert.False(grid.Columns["EntryID"].Visible);
                // The QueryInformation property gets no grid column, while EntryID gets one that
                // stays hidden.
                Assert.Null(grid.Columns["QueryInformation"]);

                string status = Get<ToolStripItem>(window, "_toolstripStatusMessage").Text;
                Assert.StartsWith("Parsed 4 profiler entries", status);
                Assert.Contains("displaying 3.", status);
                Assert.EndsWith("1 entries failed to load.", status);
            }
        }

        [Fact]
        public void AMissingFolderGivesAnEmptyGrid()
        {
            // A folder that does not exist must give no rows and a count of zero, not an
            // exception.
            using (ProfilerMainWindow window = Load("/nonexistent/zenvenix-logs", null))
            {
                Assert.Equal(0, Get<DataGridView>(window, "gridQueries").Rows.Count);
                Assert.StartsWith("Parsed 0 profiler entries", Get<ToolStripItem>(window, "_toolstripStatusMessage").Text);
            }
        }

        [Fact]
        public void ABrokenOnlyFileIsYieldedAsAFailedEntry()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zenvenix-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "broken.l2sprofiler"), "<QueryInformation");

            // A folder whose only file cannot be parsed yields one null in place of an entry, so
            // it is counted as a failure rather than giving an empty result.
            Assert.Equal(new QueryInformation[] { null }, QueryInfoReader.GetProfilerData(folder));
        }
    }
}
