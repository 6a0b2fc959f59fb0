/*
 * Runs the log explorer window: it loads profiler entries from a log folder on a background
 * thread, shows them in a grid, and renders the selected entry in an embedded browser. LoadLog
 * first checks the license, then stops any earlier load, creates a fresh list and a snapshot of
 * the filters, and starts LoadProfilerData, which fills the list while posting status text to the
 * UI thread. A short UI timer binds the list to the grid once enough rows exist or loading ends.
 * The details view only works after the browser's first document completes, so a selection made
 * earlier is held back and replayed. Links clicked in that view are caught in Navigating and
 * turned into clipboard copies, file launches or browser launches.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Linq;


namespace ZenveNix
{
    partial class ProfilerMainWindow : Form
    {
        /// <summary>
        /// Filled by the loader thread and, once bindGrid_Tick runs, the grid's data source;
        /// LoadLog replaces it on every load.
        /// </summary>
        private ThreadedBindingList<QueryInformationView> _queryInfo;
        private string _logPath;
        private Thread _loadGridThread;
        /// <summary>
        /// True while LoadProfilerData runs; bindGrid_Tick reads it to decide whether to keep
        /// waiting before binding.
        /// </summary>
        private bool _loadingData = false;
        /// <summary>
        /// Tick count at the start of a load, set by the loader thread and used for both the bind
        /// delay and the elapsed time shown in the status bar.
        /// </summary>
        private int _loadStartTick;
        /// <summary>
        /// Copied from the license on each LoadLog; the loader caps matching entries at ten times
        /// this value unless it is 10000 or more.
        /// </summary>
        private int _licenseLevel;

        /// <summary>
        /// _filters is what the user picked in the filter dialog; _loadFilters is the clone the
        /// running load reads, so later edits never reach a load in progress.
        /// </summary>
        private Filters _filters;
        private Filters _loadFilters;
        /// <summary>
        /// Set for the duration of LoadLog's body so a nested call during it does nothing.
        /// </summary>
        private bool _noLoadLogReentry;
        /// <summary>
        /// Polled by the loader on each entry; LoadLog sets it to ask a running load to return
        /// early.
        /// </summary>
        private bool _terminateLoadGridThread;
        private System.Windows.Forms.Timer _bindGridTimer;
        private QueryInformationView _currentQIV;
        /// <summary>
        /// Records a grid selection made before _detailsDOM existed, so DocumentCompleted can
        /// replay it.
        /// </summary>
        private bool _triggerSelChanged;
        private DetailsDOM _detailsDOM;

        /// <summary>
        /// Captured in the Load handler; the Threaded* helpers post through it, so they work only
        /// after the form has loaded.
        /// </summary>
        private SynchronizationContext _uiContext;

        public ProfilerMainWindow()
        {
            InitializeComponent();
        }

        private void ThreadedSetStatusText(string statusText)
        {
            // Posts instead of calling directly because the loader thread cannot touch the status
            // strip; the text is captured by the closure.
            _uiContext.Post(delegate(object e) { SetStatusText(statusText); }, null);
        }
        private void ThreadedMessageBoxShow(string messageText)
        {
            _uiContext.Post(delegate(object e) { MessageBoxShow(messageText);}, null);
        }

        private void MessageBoxShow(string messageText)
        {
            MessageBox.Show(messageText, Application.ProductName);
        }

        ToolStripItem _toolstripStatusMessage;
        private void SetStatusText(string statusText)
        {
            // The status item is created on the first call and reused afterwards, so the strip
            // only ever shows this one message.
            if (_toolstripStatusMessage == null)
            {
                _toolstripStatusMessage = this.statusStrip.Items.Add(statusText);
                return;
            }
           
            _toolstripStatusMessage.Text = statusText;
        }

        private void ProfilerMainWindow_Load(object sender, EventArgs e)
        {
            // The Load handler runs on the UI thread, so the context captured here is the one
            // worker threads must post to.
            _uiContext = SynchronizationContext.Current;
            if (Program.AppSettings.UseWindowPosSize)
            {
                // Saved values are applied only when they look usable: both coordinates above
                // zero, and a size wider than 500 and taller than 300; otherwise the designer's
                // centred 915x651 layout stays.
                if (Program.AppSettings.Left > 0 && Program.AppSettings.Top > 0)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = new Point(Program.AppSettings.Left, Program.AppSettings.Top);
                }
                if (Program.AppSettings.WindowWidth > 500 && Program.AppSettings.WindowHeight > 300)
                {
                    this.Size = new Size(Program.AppSettings.WindowWidth, Program.AppSettings.WindowHeight);
                }
            }
            // A saved minimized state is not restored, so the window never opens minimized.
            if (Program.AppSettings.WindowState != FormWindowState.Minimized)
            {
                this.WindowState = Program.AppSettings.WindowState;
            }

            // Loading a blank page starts the browser's DocumentCompleted, which creates
            // _detailsDOM.
            brwQueryDetails.Navigate("about:blank");

            _logPath = Program.AppSettings.LogPath;
            LoadLog();

            // A one-shot 100 ms timer defers the license check until after the Load handler
            // returns, so any license dialog opens over the window.
            System.Windows.Forms.Timer checkLicenseTimer = new System.Windows.Forms.Timer();
            checkLicenseTimer.Interval = 100;
            checkLicenseTimer.Tick += new EventHandler(checkLicenseTimer_Tick);
            checkLicenseTimer.Start();
        }

        void checkLicenseTimer_Tick(object sender, EventArgs e)
        {
            // The timer stops itself on the first tick, so the check runs only once per window.
            System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)sender;
            t.Stop();
            License l = License.GetLicense();
            // The update check runs on a thread pool thread with the license passed as its state
            // object.
            ThreadPool.QueueUserWorkItem(VersionChecker.CheckForUpdates, l);

            if (! l.IsValid()) { 
                LicenseWindow lw = new LicenseWindow();
                DialogResult dr = lw.ShowDialog(this);
                // Cancelling the license dialog leaves the details pane showing the activation
                // notice.
                if (dr == DialogResult.Cancel)
                {
                    ShowActivationMessage();
                }
            }
        }
        private void ShowActivationMessage()
        {
            // Before the blank page has loaded there is no body to write into, and the notice is
            // then silently skipped.
            if (brwQueryDetails.Document != null && brwQueryDetails.Document.Body != null)
            {
                brwQueryDetails.Document.Body.InnerHtml = @"<div style='padding: 2px 2px 2px 2px;'><span style='font-family: Segoe UI, Tahoma, Arial; font-size: 10pt;'><b>License activation required</b><br /><br />Please activate your license. To get a license, please visit <a href='http://www.profiler-vendor.example/L2Sprofiler/'>http://www.profiler-vendor.example/L2Sprofiler/</a></span></div>";
            }
        } 

        private void LoadLog()
        {
            
            License l = License.GetLicense();
            _licenseLevel = l.LicenseLevel;
            // An invalid license stops the load before any grid or thread state is touched.
            if (! l.IsValid())
            {
                ShowActivationMessage();
                return;
            }
            
        
            if (! _noLoadLogReentry)
            {
                _noLoadLogReentry = true;
                try
                {
                    // Unbinding first keeps the grid from reading a list that is about to be
                    // replaced.
                    if (gridQueries.DataSource != null)
                    {
                        gridQueries.DataSource = null;
                    }

                    if (_loadGridThread != null)
                    {
                        System.Threading.ThreadState threadState = _loadGridThread.ThreadState;
                        // A live loader is asked to stop through the flag and given 500 ms; if it
                        // has not exited by then it is aborted and joined with no timeout, and the
                        // flag is cleared for the next load.
                        if ((threadState & System.Threading.ThreadState.Running) == System.Threading.ThreadState.Running || (threadState & System.Threading.ThreadState.Background) == System.Threading.ThreadState.Background)
                        {
                            _terminateLoadGridThread = true;
                            if (!_loadGridThread.Join(500))
                            {
                                _loadGridThread.Abort();
                                _loadGridThread.Join();
                            }
                            _terminateLoadGridThread = false;
                        }
                        _loadGridThread = null;
                    }

                    // A pending bind timer from the previous load would otherwise bind the old
                    // list or run twice.
                    if (_bindGridTimer != null)
                    {
                        _bindGridTimer.Stop();
                        _bindGridTimer = null;
                    }

                    SetStatusText("Loading data...");

                    // A new list per load, so the old loader, if it was aborted mid-add, cannot
                    // add to what the grid will show.
                    _queryInfo = new ThreadedBindingList<QueryInformationView>();

                    // Clone taken on the UI thread before the worker starts; null means every
                    // entry is kept.
                    _loadFilters = _filters == null ? null : _filters.Clone();
                   
                    _loadGridThread = new System.Threading.Thread(LoadProfilerData);
                    _loadGridThread.IsBackground = true;
                    _loadGridThread.Start();
                    // The bind timer is started after the thread so its first tick, 100 ms later,
                    // sees the load already under way.
                    _bindGridTimer = new System.Windows.Forms.Timer();
                    _bindGridTimer.Tick += new EventHandler(bindGrid_Tick);
                    _bindGridTimer.Interval = 100;
                    _bindGridTimer.Start();
                }
                finally
                {
                    _noLoadLogReentry = false;
                }
            }
        }
        private void bindGrid_Tick(object sender, EventArgs e)
        {
            // The timer is stopped at the start of each tick and restarted only while waiting, so
            // ticks never overlap.
            _bindGridTimer.Stop();

            int elapsed = System.Environment.TickCount - _loadStartTick;

            // Binding waits while the loader is running, has fewer than 100 rows and has run under
            // 3 seconds; e.g. 40 rows after 1 s waits, 40 rows at 3.1 s or 120 rows at 0.5 s
            // binds, and a finished load binds at once.
            if ((_loadingData && _queryInfo.Count < 100 && elapsed < 3000))
            {
                _bindGridTimer.Start();
                return;
            }

            // Rows the loader adds after this point reach the grid through the bound list.
            gridQueries.DataSource = _queryInfo;

            _bindGridTimer.Dispose();
            _bindGridTimer = null;
        }
        /// <summary>
        /// Runs on _loadGridThread; it reads the reader's entries one by one, keeps those passing
        /// _loadFilters, and reports progress and the final counts through the UI context.
        /// </summary>
        public void LoadProfilerData()
        {
            _loadingData = true;
            string messageText = null;

            try
            {
                int total = 0;
                int success = 0;
                _loadStartTick = System.Environment.TickCount;
                int lastTick = System.Environment.TickCount;
                int errorCount = 0;
                foreach (QueryInformation qi in QueryInfoReader.GetProfilerData(_logPath))
                {
                    // Checked before each entry so a stop request from LoadLog returns within one
                    // item; the finally block still clears _loadingData.
                    if (_terminateLoadGridThread)
                    {
                        return;
                    }
                    // A null entry from the reader counts as a failed entry and is only reported
                    // in the final status count.
                    if (qi != null)
                    {
                        if (_loadFilters == null || qi.MatchesFilter(_loadFilters))
                        {
                            _queryInfo.Add(new QueryInformationView(qi));
                            success++;
                        }
                    }
                    else
                    {
                        errorCount++;
                    }
                    // Time is read only on every tenth entry, and status is posted only when over
                    // 500 ms have passed since the last post, which keeps UI posts few on large
                    // logs.
                    if ((total % 10) == 0)
                    {
                        int currentTick = System.Environment.TickCount;
                        if (currentTick > lastTick + 500)
                        {
                            lastTick = currentTick;
                            ThreadedSetStatusText(string.Format("Parsing profiler data ({0}) from {1}", total, _logPath));
                        }
                    }
                    // The check runs after each added entry, so with license level 5 the loop
                    // stops as soon as success passes 50, and the limit message is shown once the
                    // final status is posted.
                    if (_licenseLevel < 10000 && success > (_licenseLevel*10))
                    {
                        messageText = string.Format("Your current license allows {0} entries to be loaded in the profiler at a time. The current log contain additional entries that will not be loaded.\r\n\r\nTo work with larger profiler logs, please review the licensing options at http://www.profiler-vendor.example/L2SProfiler", _licenseLevel * 10);
                        break;
                    }
                    total++;
                }
                int endTick = System.Environment.TickCount;
                // Status example: 1200 entries parsed in 850 ms with 300 matching and 2 nulls
                // reads as parsed 1200, 850ms, displaying 300, plus a note that 2 entries failed.
                ThreadedSetStatusText(string.Format("Parsed {0} profiler entries in {1}ms, displaying {2}.  {3}", total, endTick - _loadStartTick, success, (errorCount > 0 ? string.Format("{0} entries failed to load.", errorCount) : string.Empty)));

                if (messageText != null)
                {
                    ThreadedMessageBoxShow(messageText);
                }
            }
            catch ( System.Threading.ThreadAbortException ) 
            {}
            catch (System.Exception ex)
            {
                Program.ShowException(ex);
            }
            finally
            {
                _loadingData = false;
            }
        }
        private void gridQueries_SelectionChanged(object sender, EventArgs e)
        {
            GridSelectionChanged();
        }
        private void GridSelectionChanged()
        {
            // Multi-select is off in the designer, so at most one row is selected and row 0 is the
            // whole selection.
            if (gridQueries.SelectedRows.Count > 0)
            {
                QueryInformationView qiv = (QueryInformationView)gridQueries.SelectedRows[0].DataBoundItem;
                // Until the browser has loaded its first document there is nothing to render into,
                // so the selection is only remembered.
                if (_detailsDOM == null)
                {
                    _triggerSelChanged = true;
                    return;
                }
                // Kept so the copy links in Navigating act on the entry currently shown.
                _currentQIV = qiv;
                _detailsDOM.ShowQueryInfo(qiv.QueryInformation);
            }
        }
        private void brwQueryDetails_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // A new DetailsDOM is built on every completed document, using the details template
            // from the current settings.
            _detailsDOM = new DetailsDOM(brwQueryDetails.Document, Program.AppSettings.DetailsTemplate);

            if (_triggerSelChanged)
            {
                _triggerSelChanged = false;
                GridSelectionChanged();
            }
        }
        private void brwQueryDetails_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.ToString().StartsWith("l2sp://showexecutionplan/", StringComparison.InvariantCultureIgnoreCase))
            {
                e.Cancel = true;
                string filePath = e.Url.ToString().Substring(25) + ".sqlplan";
                if (File.Exists(filePath))
                {
                    Process.Start(filePath);
                    return;
                }
                else
                {
                    MessageBox.Show("File not found: " + filePath, Application.ProductName);
                }
                return;
            }
            else if (e.Url.ToString().StartsWith("l2sp://sourcecode/", StringComparison.InvariantCultureIgnoreCase))
            {
                e.Cancel = true;
                string filePath = e.Url.ToString().Substring(18);
                if (File.Exists(filePath))
                {
                    Process.Start(filePath);
                    return;
                }
                else
                {
                    MessageBox.Show("File not found: " + filePath, Application.ProductName);
                }
                return;
            }
            else if (e.Url.ToString().StartsWith("l2sp://CopyStackTrace/", StringComparison.InvariantCultureIgnoreCase))
            {
                e.Cancel = true;
                Clipboard.SetText(_currentQIV.QueryInformation.StackTraceOuter);
                return;
            }
            else if (e.Url.ToString().StartsWith("l2sp://CopyDBTimings", StringComparison.InvariantCultureIgnoreCase))
            {
                e.Cancel = true;
                // Null timings leave the clipboard untouched; bare newlines become CRLF so the
                // text pastes as separate lines in Windows programs.
                if (_currentQIV.QueryInformation.SQLTimings != null)
                {
                    Clipboard.SetText(_currentQIV.QueryInformation.SQLTimings.Value.Replace("\n", "\r\n"));
                }
                return;
            }
            else if (e.Url.ToString().StartsWith("l2sp://CopyIOStats", StringComparison.InvariantCultureIgnoreCase))
            {
                e.Cancel = true;
                if (_currentQIV.QueryInformation.SQLIOStatistics != null)
                {
                    Clipboard.SetText(_currentQIV.QueryInformation.SQLIOStatistics.Value.Replace("\n", "\r\n"));
                }
                return;
            }
            else if (e.Url.ToString().StartsWith("l2sp://CopyQuery/", StringComparison.InvariantCultureIgnoreCase))
            {
                e.Cancel = true;
                if (_currentQIV.QueryInformation.SQLQuery != null)
                {
                    string queryText = _currentQIV.QueryInformation.SQLQuery.Value;
                    string[] queryParams = _currentQIV.QueryInformation.QueryParams.Select(qp => qp.Value).ToArray();
                    // Any text starting with exec, which includes execute, counts as a stored
                    // procedure call.
                    bool isExec = queryText.StartsWith("exec", StringComparison.InvariantCultureIgnoreCase) || queryText.StartsWith("execute", StringComparison.InvariantCultureIgnoreCase);
                    // EF-style parameter substitution is chosen only for non-exec text whose entry
                    // has version 1.0 or a log source matching one of the two listed names,
                    // ignoring case.
                    bool useEFParaming = !isExec && (_currentQIV.QueryInformation.Version == 1.0m || (_currentQIV.QueryInformation.LogSource != null && (_currentQIV.QueryInformation.LogSource.Equals("L2SProfiler", StringComparison.InvariantCultureIgnoreCase) || _currentQIV.QueryInformation.LogSource.Equals("EFProfiler", StringComparison.InvariantCultureIgnoreCase))));
                    // The query text and the values of its parameters, in their listed order, are
                    // combined into one runnable statement before copying.
                    Clipboard.SetText(QueryParameterizer.ParameterizeQuery(queryText, queryParams, useEFParaming).Replace("\n", "\r\n"));
                }
                return;
            }
            else if (e.Url.ToString().StartsWith("l2sp://CopyText/", StringComparison.InvariantCultureIgnoreCase))
            {
                e.Cancel = true;
                CopyText(sender as WebBrowser);
                return;
            }
            else if (e.Url.ToString().StartsWith("http://", StringComparison.InvariantCultureIgnoreCase) || e.Url.ToString().StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
            {
                // Web links are opened in the system's default browser instead of inside the
                // details pane.
                e.Cancel = true;
                Process.Start(e.Url.ToString());
                return;
            }
            else if ( e.Url.ToString().StartsWith("about:blank", StringComparison.InvariantCultureIgnoreCase))
            {
                // about:blank is the only navigation allowed through, since Load needs it to
                // create the details document; everything else is cancelled.
                return;
            }
            else
            {
                e.Cancel = true;
            }
        }
        private void CopyText(WebBrowser webBrowser)
        {
            try
            {
                HtmlDocument doc = webBrowser.Document;
                // The clicked element names, in its valueIn attribute, the id of the element whose
                // content is copied, placed on the clipboard as both HTML and plain text.
                HtmlElement clicked = doc.ActiveElement;
                HtmlElement valueIn = doc.GetElementById(clicked.GetAttribute("valueIn"));

                DataObject dataObject = new DataObject();
                dataObject.SetData(DataFormats.Html, valueIn.InnerHtml);
                dataObject.SetText(valueIn.InnerText);
                Clipboard.SetDataObject(dataObject);
            }
            catch
            {
                MessageBox.Show("CopyText failed...");
            }
        }
        private void gridQueries_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            DataGridViewColumn c = e.Column;
            // Columns are matched by bound property name: EntryID is hidden, the named ones get
            // readable headers, and every visible column is made sortable by clicking its header.
            switch (c.DataPropertyName)
            {
                case "EntryID":
                    {
                        c.Visible = false;
                    }
                    break;
                case "TotalReads":
                    {
                        c.HeaderText = "Reads";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "TotalReadsKilobytes":
                    {
                        c.HeaderText = "Reads (kb)";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "TotalLOBReads":
                    {
                        c.HeaderText = "LOB Reads";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "TotalLOBReadsKilobytes":
                    {
                        c.HeaderText = "LOB Reads (kb)";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "CompileTime":
                    {
                        c.HeaderText = "SQL Compile Time (ms)";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "ExecutionTime":
                    {
                        c.HeaderText = "SQL Execution Time (ms)";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "ExecutionPlanMode":
                    {
                        c.HeaderText = "Plan Available";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "CustomData":
                    {
                        c.HeaderText = "Custom";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "StartDateTime":
                    {
                        c.HeaderText = "Start";
                        // Dates show down to milliseconds so entries that start within the same
                        // second can still be ordered by eye.
                        c.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss.fff";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "EndDateTime":
                    {
                        c.HeaderText = "End";
                        c.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss.fff";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "TotalRoundtripTime":
                    {
                        c.HeaderText = "Roundtrip (ms)";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;

                case "MachineName":
                    {
                        c.HeaderText = "Machine";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "DomainName":
                    {
                        c.HeaderText = "Domain";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "UserName":
                    {
                        c.HeaderText = "User";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "SessionID":
                    {
                        c.HeaderText = "SQL Server Session";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                case "TableNames":
                    {
                        c.HeaderText = "Tables";
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
                default:
                    {
                        c.Visible = true;
                        c.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    break;
            }
        }

        private void ProfilerMainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Size and position are stored only from the normal state, since a maximized window's
            // bounds would not be a useful restore size; the state itself is always stored.
            if (this.WindowState == FormWindowState.Normal)
            {
                Program.AppSettings.WindowWidth = this.Size.Width;
                Program.AppSettings.WindowHeight = this.Size.Height;
                Program.AppSettings.Left = this.Location.X;
                Program.AppSettings.Top = this.Location.Y;
                Program.AppSettings.UseWindowPosSize = this.WindowState == FormWindowState.Normal;
            }
            Program.AppSettings.WindowState = this.WindowState;
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            OpenFolder();
        }

        private void OpenFolder()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The dialog starts at the current log folder, and a new load begins only when the
            // user confirms a folder.
            fbd.SelectedPath = _logPath;
            DialogResult dr = fbd.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                _logPath = fbd.SelectedPath;
                LoadLog();
            }
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            LoadLog();
        }

        private void tsbFilter_Click(object sender, EventArgs e)
        {
            FiltersDialog fd = new FiltersDialog();
            // The dialog starts from the current filters and a reload happens only on OK; LoadLog
            // then clones the result for the loader.
            fd.Filters = _filters;
            DialogResult dr = fd.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                _filters = fd.Filters;
                LoadLog();
            }
        }

        private void tsbSort_Click(object sender, EventArgs e)
        {
            // Nothing happens before the grid has columns, which is only after the first bind.
            if (gridQueries.Columns.Count > 0)
            {
                List<NameValuePair> columns = new List<NameValuePair>();
                // Only visible columns are offered, so the hidden EntryID cannot be chosen.
                foreach (DataGridViewColumn c in gridQueries.Columns)
                {
                    if (c.Visible)
                    {
                        columns.Add(new NameValuePair(c.Name, c.HeaderText));
                    }
                }
                SortDialog sd = new SortDialog();
                sd.SortColumns = columns;
                // The dialog is preset with the grid's current sort column and direction.
                sd.Descending = this.gridQueries.SortOrder == SortOrder.Descending;
                if (this.gridQueries.SortedColumn != null)
                {
                    sd.SelectedValue = this.gridQueries.SortedColumn.Name;
                }
                DialogResult dr = sd.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    // The column is looked up by the name picked in the dialog, which came from
                    // the Name values collected above.
                    this.gridQueries.Sort(this.gridQueries.Columns[sd.SelectedValue], sd.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
                }
            }
        }

        private void tsbSettings_Click(object sender, EventArgs e)
        {
            SettingsDialog sd = new SettingsDialog();
            // The dialog edits a copy, so cancelling leaves the live settings untouched; on OK the
            // copy replaces them entirely.
            sd.Settings = Program.AppSettings.Clone();
            DialogResult dr = sd.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                Program.AppSettings = sd.Settings;
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // The help file is expected beside the executable with .xps appended to its full name,
            // e.g. App.exe becomes App.exe.xps; without it the about box is shown.
            string helpFileName = asm.Location + ".xps";
            if (System.IO.File.Exists(helpFileName))
            {
                System.Diagnostics.Process.Start(helpFileName);
            }
            else
            {
                AboutBoxDialog about = new AboutBoxDialog();
                about.ShowDialog();
            }
        }

        private void gridQueries_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cell formatting or parsing errors are suppressed so the grid's default error dialog
            // never appears for a bad value.
            e.ThrowException = false;
        }

        private void tsbActivateLicense_Click(object sender, EventArgs e)
        {
            LicenseWindow lw = new LicenseWindow();
            lw.ShowDialog();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;
            // F5 reloads the log like the Refresh button and is reported as handled; every other
            // key goes to the base processing.
            switch (keyData)
            {
                case Keys.F5:
                    result = true;
                    this.LoadLog();
                    break;
            }
            return result || base.ProcessCmdKey(ref msg, keyData);
        }

    }
}
