using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZenveNix
{
    internal partial class RegistrationFailure : Form
    {
        /// <summary>
        /// Gets or sets the request key.
        /// </summary>
        /// <value>The request key.</value>
        public string RequestKey
        {
            get { return _requestKey; }
            set { _requestKey = value; }
        }

        /// <summary>
        /// Handles the Load event of the RegistrationFailure control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RegistrationFailure_Load(object sender, EventArgs e)
        {
            // The key is copied only when the form loads, so RequestKey must be set before
            // ShowDialog; later changes do not reach the read-only text box.
            txtRequestKey.Text = RequestKey;
        }

        /// <summary>
        /// Handles the LinkClicked event of the llbLink control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void llbLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a URL opens it in the default browser.
            System.Diagnostics.Process.Start("https://apps.vendor.example/l2sp/licensing/download.aspx");
        }

        private string _requestKey;

        public RegistrationFailure()
        {
            // RequestKey stays null until the caller sets it, and the Load handler then shows an
            // empty box.
            InitializeComponent();
        }
    }
}
