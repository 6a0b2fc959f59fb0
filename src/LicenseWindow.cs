using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZenveNix
{
    internal partial class LicenseWindow : Form
    {
        /// <summary>
        /// Shown with ShowDialog by its caller; setting DialogResult below closes the dialog and
        /// hands that result back.
        /// </summary>
        public LicenseWindow()
        {
            InitializeComponent();
        }

        private void llbLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a URL opens it in the user's default browser.
            System.Diagnostics.Process.Start("http://www.vendor.example/L2SProfiler/");
        }

        // If registration is successful, close the license window.
        // If the registration fails, show information that allows the user
        // to register by email.
        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // Surrounding whitespace is trimmed from all three fields before they are passed
                // to License.RegisterLicense.
                string licenseeName = txtLicenseeName.Text.Trim();
                string email = txtEmailAddress.Text.Trim();
                string licenseKey = txtLicenseKey.Text.Trim();

                string requestKey = null;
                if (License.RegisterLicense(licenseeName, email, licenseKey, out requestKey))
                {
                    MessageBox.Show("Your license has been activated.", System.Windows.Forms.Application.ProductName);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // If this is the first attempt to register using this
                    // dialog, then show a message to the user indicating that
                    // something went wrong and await another attempt.
                    // If this is the second attempt, and registration still fails,
                    // then close this dialog and show the manual registration dialog.
                    if (registrationAttempts < 1)
                    {
                        MessageBox.Show("License activation failed. Please verify that the license details entered are correct.", 
                            System.Windows.Forms.Application.ProductName);
                    }
                    else
                    {
                        // Reached on the second and later failed attempts. The request key from
                        // the failed call is handed to the manual activation dialog.
                        RegistrationFailure registrationFailure = new RegistrationFailure();
                        registrationFailure.RequestKey = requestKey;
                        registrationFailure.ShowDialog();
                        // Cancel closes this dialog once the manual dialog has been dismissed.
                        this.DialogResult = DialogResult.Cancel;
                    }
                }

                // Counted after both success and failure, but not when an exception is thrown, so
                // an unexpected error never moves the user to the manual dialog.
                registrationAttempts++;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Registration failed due to an unexpected error.\r\n\r\n" +
                    ex.ToString(), System.Windows.Forms.Application.ProductName);
            }
        }
    }
}
