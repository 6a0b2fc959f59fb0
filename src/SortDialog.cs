/*
 * Lets the user pick a sort column and direction. The caller sets SortColumns, SelectedValue and
 * Descending before showing it; Load copies them into the controls, OK writes the choice back, and
 * Cancel leaves the properties as they were.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenveNix
{
    internal partial class SortDialog : Form
    {
        /// <summary>
        /// The columns offered, shown by their Value; SelectedValue is the chosen column's Name.
        /// </summary>
        public List<NameValuePair> SortColumns { get; set; }
        public string SelectedValue { get; set; }
        public bool Descending { get; set; }

        public SortDialog()
        {
            InitializeComponent();
        }

        private void SortDialog_Load(object sender, EventArgs e)
        {
            cmbColumns.DisplayMember = "Value";
            cmbColumns.ValueMember = "Name";
            cmbColumns.DataSource = SortColumns;
            if (SelectedValue != null)
            {
                // Set only when given; otherwise the combo box keeps the item that binding
                // selected first.
                cmbColumns.SelectedValue = SelectedValue;
            }
            rbDescending.Checked = Descending;
            rbAscending.Checked = !Descending;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedValue = (string)cmbColumns.SelectedValue;
            Descending = rbDescending.Checked;
        }
    }
}
