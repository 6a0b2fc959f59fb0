/*
 * Lets the user edit a Settings object: Load copies its log folder, display template,
 * window-position flag and five indicator levels into the controls, and OK copies the three plain
 * values back. Reset swaps in a fresh Settings and repopulates every control. Callers set Settings
 * before showing the dialog and read it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ZenveNix
{
    internal partial class SettingsDialog : Form
    {
        private Settings _settings;
        /// <summary>
        /// Must be set before the dialog is shown, because Load dereferences it. After Reset it
        /// returns a different object, so callers should read it back rather than keep their own
        /// reference.
        /// </summary>
        public Settings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        public SettingsDialog()
        {
            InitializeComponent();
        }

        private void SettingsDialog_Load(object sender, EventArgs e)
        {
            PopulateSettings();
        }

        private void PopulateSettings()
        {
            txtLogFolder.Text = _settings.LogPath;
            txtDisplayTemplate.Text = _settings.DetailsTemplate;
            chkPersistLocation.Checked = _settings.UseWindowPosSize;
            LoadIndicators();
        }

        private void LoadIndicators()
        {
            List<IndicatorLevelDisplay> indDisplays = new List<IndicatorLevelDisplay>();
            // The order of these adds sets the grid's row order. Each row's values bind by
            // property name to the Green through Black columns defined in the designer.
            indDisplays.Add(new IndicatorLevelDisplay("Reads [pages]:", _settings.TotalReadsIndicator));
            indDisplays.Add(new IndicatorLevelDisplay("LOB Reads [pages]:", _settings.TotalLOBReadsIndicator));
            indDisplays.Add(new IndicatorLevelDisplay("Compile Time [ms]:", _settings.CompileTimeIndicator));
            indDisplays.Add(new IndicatorLevelDisplay("Execution Time [ms]:", _settings.ExecutionTimeIndicator));
            indDisplays.Add(new IndicatorLevelDisplay("Roundtrip Time [ms]:", _settings.RoundTripTimeIndicator));

            grdIndicators.DataSource = indDisplays;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Reset all settings to default values?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                // Replaces the object instead of editing it, so the caller's original instance is
                // left unchanged. The new object remains in place even if the dialog is then
                // cancelled.
                _settings = new Settings();
                PopulateSettings();
            }
        }

        private void btnBrowseLogFolder_Click(object sender, EventArgs e)
        {
            string existingPath = txtLogFolder.Text;
            FolderBrowserDialog fb = new FolderBrowserDialog();
            // Only an existing folder is used as the starting point; otherwise the browser opens
            // at its default location.
            if (System.IO.Directory.Exists(existingPath))
            {
                fb.SelectedPath = existingPath;
            }

            DialogResult dlgRes = fb.ShowDialog(this);
            if (dlgRes == DialogResult.OK)
            {
                txtLogFolder.Text = fb.SelectedPath;
            }
            fb.Dispose();
        }

        /// <summary>
        /// Runs before the form closes with OK, because the button's DialogResult is set. Cancel
        /// skips this handler, so the text fields are not copied back.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            _settings.LogPath = txtLogFolder.Text;
            _settings.DetailsTemplate = txtDisplayTemplate.Text;
            _settings.UseWindowPosSize = chkPersistLocation.Checked;
        }
    }
}
