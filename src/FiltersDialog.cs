/*
 * Edits a Filters set in a modal form. Load fills the controls from the Filters property, or zeros
 * and empty boxes when it is null. OK builds a new Filters from the controls and stores it back,
 * while Cancel leaves the property as the caller set it. The caller therefore sets it before
 * showing the dialog and reads it afterwards.
 */
using System;
using System.Windows.Forms;

namespace ZenveNix
{
    internal partial class FiltersDialog : Form
    {
        private Filters _filters;
        /// <summary>
        /// The filters shown when the dialog opens, and after OK the filters entered; null when
        /// nothing was entered, so that every entry shows.
        /// </summary>
        public Filters Filters
        {
            get { return _filters; }
            set { _filters = value; }
        }

        public FiltersDialog()
        {
            InitializeComponent();
        }

        private void FiltersDialog_Load(object sender, EventArgs e)
        {
            // Each value must lie in the 0 to 2147483647 range of the numeric boxes, or setting
            // Value throws.
            Filters filters = _filters ?? new Filters();
            nudReads.Value = filters.Reads;
            nudLOBReads.Value = filters.LOBReads;
            nudCompileTime.Value = filters.CompileTime;
            nudExecutionTime.Value = filters.ExecutionTime;
            nudRoundtripTime.Value = filters.RoundtripTime;
            txtTableName.Text = filters.TableName;
            txtQueryContent.Text = filters.QueryContent;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new object is built each time, so a Filters instance handed in earlier is never
            // changed.
            Filters filters = new Filters()
            {
                Reads = (long)nudReads.Value,
                LOBReads = (long)nudLOBReads.Value,
                CompileTime = (int)nudCompileTime.Value,
                ExecutionTime = (int)nudExecutionTime.Value,
                RoundtripTime = (int)nudRoundtripTime.Value,
                TableName = txtTableName.Text.Trim(),
                QueryContent = txtQueryContent.Text
            };

            // The table name is trimmed, so blanks alone count as nothing entered, while the query
            // content is kept as typed and its spaces count; all zeros with two empty boxes give
            // null.
            bool nothingEntered = filters.Reads == 0 && filters.LOBReads == 0 && filters.CompileTime == 0 &&
                filters.ExecutionTime == 0 && filters.RoundtripTime == 0 &&
                filters.TableName.Length == 0 && filters.QueryContent.Length == 0;
            _filters = nothingEntered ? null : filters;
        }
    }
}
