/*
 * Checks sorting in a grid bound to a ThreadedBindingList and in SortDialog. The grid test binds
 * four views, one with null reads, and sorts through DataGridView.Sort, which reorders the bound
 * list itself; null sorts below every number. The dialog test shows SortDialog with a preset
 * column and direction, changes both through its controls and reads the choice back.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenveNix.Tests
{
    public class SortTests
    {
        [Fact]
        public void TheGridSortsTheBoundListByAColumnInBothDirections()
        {
            using (var form = new Form())
            {
                var grid = new DataGridView();
                form.Controls.Add(grid);
                var list = new ThreadedBindingList<QueryInformationView>();
                grid.DataSource = list;
                foreach (long? reads in new long?[] { 700, null, 15000, 50 })
                    list.Add(new QueryInformationView(LogFiles.Entry("SELECT 1", reads, "Orders")));

                // Descending gives 15000, 700, 50 and then null last.
                grid.Sort(grid.Columns["TotalReads"], ListSortDirection.Descending);
                Assert.Equal(new long?[] { 15000, 700, 50, null }, grid.Rows.Cast<DataGridViewRow>().Select(r => (long?)r.Cells["TotalReads"].Value));
                Assert.Equal(SortOrder.Descending, grid.SortOrder);

                grid.Sort(grid.Columns["TotalReads"], ListSortDirection.Ascending);
                // Read from the list, not the grid, to show that sorting reordered the bound list
                // itself.
                Assert.Equal(new long?[] { null, 50, 700, 15000 }, list.Select(r => r.TotalReads));
            }
        }

        [Fact]
        public void TheDialogPreselectsTheSortedColumnAndHandsBackTheChoice()
        {
            // Each pair holds a property name and the text the combo shows for it.
            var columns = new List<NameValuePair>() { new NameValuePair("StartDateTime", "Start"), new NameValuePair("TotalReads", "Reads") };
            using (var dialog = new SortDialog() { SortColumns = columns, SelectedValue = "TotalReads", Descending = true })
            {
                dialog.Show();
                ComboBox combo = LoadTests.Get<ComboBox>(dialog, "cmbColumns");
                // SelectedValue TotalReads is shown as its display text, Reads.
                Assert.Equal("Reads", combo.Text);

                combo.SelectedIndex = 0;
                LoadTests.Get<RadioButton>(dialog, "rbAscending").Checked = true;
                LoadTests.Get<Button>(dialog, "btnOK").PerformClick();
                // The dialog hands back the property name, not the display text.
                Assert.Equal("StartDateTime", dialog.SelectedValue);
                Assert.False(dialog.Descending);
            }
        }
    }
}
