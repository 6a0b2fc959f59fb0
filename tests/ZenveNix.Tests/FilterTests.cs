/*
 * Drives FiltersDialog through its private controls, then loads the LogFiles test folder with the
 * filters it returns and checks which entries remain. The folder's entries have 50, 700 and 15000
 * reads, the last two on the Orders table, so each theory row lists the reads expected to survive.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenveNix.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Fills the dialog's fields as a user does and presses OK.
        /// </summary>
        static Filters EnterInDialog(Filters shown, int minimumReads, string tableName, string queryContent)
        {
            using (var dialog = new FiltersDialog() { Filters = shown })
            {
                dialog.Show();
                LoadTests.Get<NumericUpDown>(dialog, "nudReads").Value = minimumReads;
                LoadTests.Get<TextBox>(dialog, "txtTableName").Text = tableName;
                LoadTests.Get<TextBox>(dialog, "txtQueryContent").Text = queryContent;
                LoadTests.Get<Button>(dialog, "btnOK").PerformClick();
                return dialog.Filters;
            }
        }

        /// <summary>
        /// A minimum of 700 keeps 700 and 15000; ORDERS in upper case still matches the Orders
        /// table; [Customers] in the query text keeps only entry b; empty fields keep all three;
        /// the broken file never appears.
        /// </summary>
        [Theory]
        [InlineData(700, "", "", new long[] { 700, 15000 })]
        [InlineData(0, "ORDERS", "", new long[] { 700, 15000 })]
        [InlineData(0, "", "[Customers]", new long[] { 50 })]
        [InlineData(0, "", "", new long[] { 50, 700, 15000 })]
        public void TheDialogsFiltersKeepTheMatchingEntries(int minimumReads, string tableName, string queryContent, long[] expectedReads)
        {
            // The starting filters, Reads 100000 and table Other, would match no entry, so each
            // expected list shows that the dialog's fields replaced them.
            Filters filters = EnterInDialog(new Filters() { Reads = 100000, TableName = "Other" }, minimumReads, tableName, queryContent);

            // The filters are cloned when not null, so the window works on its own copy of what
            // the dialog returned.
            using (ProfilerMainWindow window = LoadTests.Load(LogFiles.Folder(), filters == null ? null : filters.Clone()))
            {
                var rows = LoadTests.Get<ThreadedBindingList<QueryInformationView>>(window, "_queryInfo");
                // Reads are sorted before comparing, so the test does not depend on the order in
                // which the loader adds rows.
                Assert.Equal(expectedReads, rows.Select(r => r.TotalReads.Value).OrderBy(r => r));
            }
        }

        [Fact]
        public void TheDialogShowsTheFiltersItIsGiven()
        {
            using (var dialog = new FiltersDialog() { Filters = new Filters() { Reads = 500, QueryContent = "Orders" } })
            {
                dialog.Show();
                Assert.Equal(500, LoadTests.Get<NumericUpDown>(dialog, "nudReads").Value);
                Assert.Equal("Orders", LoadTests.Get<TextBox>(dialog, "txtQueryContent").Text);
            }
        }
    }
}
