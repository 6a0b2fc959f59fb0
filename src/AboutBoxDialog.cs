/*
 * Shows the product name and a version line from VersionChecker in a fixed-size dialog.
 */
using System.Windows.Forms;

namespace ZenveNix
{
    internal partial class AboutBoxDialog : Form
    {
        public AboutBoxDialog()
        {
            InitializeComponent();
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + VersionChecker.GetVersionNumber();
        }
    }
}
