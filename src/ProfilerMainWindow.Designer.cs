namespace ZenveNix
{
    partial class ProfilerMainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilerMainWindow));
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.gridQueries = new System.Windows.Forms.DataGridView();
            this.brwQueryDetails = new System.Windows.Forms.WebBrowser();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFilter = new System.Windows.Forms.ToolStripButton();
            this.tsbSort = new System.Windows.Forms.ToolStripButton();
            this.tss2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbActivateLicense = new System.Windows.Forms.ToolStripButton();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridQueries)).BeginInit();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitMain.Location = new System.Drawing.Point(0, 28);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.gridQueries);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.brwQueryDetails);
            this.splitMain.Size = new System.Drawing.Size(915, 598);
            this.splitMain.SplitterDistance = 369;
            this.splitMain.SplitterWidth = 5;
            this.splitMain.TabIndex = 1;
            // 
            // gridQueries
            // 
            this.gridQueries.AllowUserToAddRows = false;
            this.gridQueries.AllowUserToDeleteRows = false;
            this.gridQueries.AllowUserToOrderColumns = true;
            this.gridQueries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridQueries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.gridQueries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridQueries.Location = new System.Drawing.Point(0, 0);
            this.gridQueries.MultiSelect = false;
            this.gridQueries.Name = "gridQueries";
            this.gridQueries.ReadOnly = true;
            this.gridQueries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridQueries.ShowRowErrors = false;
            this.gridQueries.Size = new System.Drawing.Size(915, 369);
            this.gridQueries.TabIndex = 1;
            this.gridQueries.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gridQueries_ColumnAdded);
            this.gridQueries.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridQueries_DataError);
            this.gridQueries.SelectionChanged += new System.EventHandler(this.gridQueries_SelectionChanged);
            // 
            // brwQueryDetails
            // 
            this.brwQueryDetails.AllowWebBrowserDrop = false;
            this.brwQueryDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.brwQueryDetails.IsWebBrowserContextMenuEnabled = false;
            this.brwQueryDetails.Location = new System.Drawing.Point(0, 2);
            this.brwQueryDetails.MinimumSize = new System.Drawing.Size(23, 23);
            this.brwQueryDetails.Name = "brwQueryDetails";
            this.brwQueryDetails.ScrollBarsEnabled = false;
            this.brwQueryDetails.Size = new System.Drawing.Size(915, 222);
            this.brwQueryDetails.TabIndex = 2;
            this.brwQueryDetails.WebBrowserShortcutsEnabled = false;
            this.brwQueryDetails.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.brwQueryDetails_DocumentCompleted);
            this.brwQueryDetails.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.brwQueryDetails_Navigating);
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Location = new System.Drawing.Point(0, 629);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(915, 22);
            this.statusStrip.TabIndex = 3;
            // 
            // toolbar
            // 
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbRefresh,
            this.tss1,
            this.tsbFilter,
            this.tsbSort,
            this.tss2,
            this.tsbSettings,
            this.tsbHelp,
            this.tsbActivateLicense});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(2, 2, 1, 0);
            this.toolbar.Size = new System.Drawing.Size(915, 25);
            this.toolbar.TabIndex = 0;
            this.toolbar.Text = "Toolbar";
            // 
            // tsbOpen
            // 
            this.tsbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpen.Image")));
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(79, 20);
            this.tsbOpen.Text = "Open Log";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsbRefresh.Image")));
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(66, 20);
            this.tsbRefresh.Text = "Refresh";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tss1
            // 
            this.tss1.Name = "tss1";
            this.tss1.Size = new System.Drawing.Size(6, 23);
            // 
            // tsbFilter
            // 
            this.tsbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsbFilter.Image")));
            this.tsbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFilter.Name = "tsbFilter";
            this.tsbFilter.Size = new System.Drawing.Size(53, 20);
            this.tsbFilter.Text = "Filter";
            this.tsbFilter.Click += new System.EventHandler(this.tsbFilter_Click);
            // 
            // tsbSort
            // 
            this.tsbSort.Image = ((System.Drawing.Image)(resources.GetObject("tsbSort.Image")));
            this.tsbSort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSort.Name = "tsbSort";
            this.tsbSort.Size = new System.Drawing.Size(48, 20);
            this.tsbSort.Text = "Sort";
            this.tsbSort.Click += new System.EventHandler(this.tsbSort_Click);
            // 
            // tss2
            // 
            this.tss2.Name = "tss2";
            this.tss2.Size = new System.Drawing.Size(6, 23);
            // 
            // tsbSettings
            // 
            this.tsbSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsbSettings.Image")));
            this.tsbSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSettings.Name = "tsbSettings";
            this.tsbSettings.Size = new System.Drawing.Size(69, 20);
            this.tsbSettings.Text = "Settings";
            this.tsbSettings.ToolTipText = "Settings";
            this.tsbSettings.Click += new System.EventHandler(this.tsbSettings_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(23, 20);
            this.tsbHelp.Text = "Help";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // tsbActivateLicense
            // 
            this.tsbActivateLicense.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbActivateLicense.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbActivateLicense.Image = ((System.Drawing.Image)(resources.GetObject("tsbActivateLicense.Image")));
            this.tsbActivateLicense.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbActivateLicense.Name = "tsbActivateLicense";
            this.tsbActivateLicense.Size = new System.Drawing.Size(23, 20);
            this.tsbActivateLicense.Text = "License";
            this.tsbActivateLicense.ToolTipText = "Activate New License Key";
            this.tsbActivateLicense.Click += new System.EventHandler(this.tsbActivateLicense_Click);
            // 
            // ProfilerMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(915, 651);
            this.Controls.Add(this.toolbar);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.splitMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProfilerMainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZenveNix - Log Explorer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfilerMainWindow_FormClosing);
            this.Load += new System.EventHandler(this.ProfilerMainWindow_Load);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridQueries)).EndInit();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.WebBrowser brwQueryDetails;
        private System.Windows.Forms.DataGridView gridQueries;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip toolbar;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripSeparator tss1;
        private System.Windows.Forms.ToolStripButton tsbFilter;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripButton tsbSort;
        private System.Windows.Forms.ToolStripSeparator tss2;
        private System.Windows.Forms.ToolStripButton tsbSettings;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripButton tsbActivateLicense;
    }
}
