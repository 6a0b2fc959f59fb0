namespace ZenveNix
{
    partial class LicenseWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseWindow));
            this.lblRegisterLicense = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.llbLink = new System.Windows.Forms.LinkLabel();
            this.grbLicenseDetails = new System.Windows.Forms.GroupBox();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.txtEmailAddress = new System.Windows.Forms.TextBox();
            this.txtLicenseeName = new System.Windows.Forms.TextBox();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbLicenseDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRegisterLicense
            // 
            resources.ApplyResources(this.lblRegisterLicense, "lblRegisterLicense");
            this.lblRegisterLicense.Name = "lblRegisterLicense";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // llbLink
            // 
            resources.ApplyResources(this.llbLink, "llbLink");
            this.llbLink.Name = "llbLink";
            this.llbLink.TabStop = true;
            this.llbLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbLink_LinkClicked);
            // 
            // grbLicenseDetails
            // 
            this.grbLicenseDetails.Controls.Add(this.txtLicenseKey);
            this.grbLicenseDetails.Controls.Add(this.txtEmailAddress);
            this.grbLicenseDetails.Controls.Add(this.txtLicenseeName);
            this.grbLicenseDetails.Controls.Add(this.lblLicenseKey);
            this.grbLicenseDetails.Controls.Add(this.lblEmailAddress);
            this.grbLicenseDetails.Controls.Add(this.lblName);
            this.grbLicenseDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.grbLicenseDetails, "grbLicenseDetails");
            this.grbLicenseDetails.Name = "grbLicenseDetails";
            this.grbLicenseDetails.TabStop = false;
            // 
            // txtLicenseKey
            // 
            resources.ApplyResources(this.txtLicenseKey, "txtLicenseKey");
            this.txtLicenseKey.Name = "txtLicenseKey";
            // 
            // txtEmailAddress
            // 
            resources.ApplyResources(this.txtEmailAddress, "txtEmailAddress");
            this.txtEmailAddress.Name = "txtEmailAddress";
            // 
            // txtLicenseeName
            // 
            resources.ApplyResources(this.txtLicenseeName, "txtLicenseeName");
            this.txtLicenseeName.Name = "txtLicenseeName";
            // 
            // lblLicenseKey
            // 
            resources.ApplyResources(this.lblLicenseKey, "lblLicenseKey");
            this.lblLicenseKey.Name = "lblLicenseKey";
            // 
            // lblEmailAddress
            // 
            resources.ApplyResources(this.lblEmailAddress, "lblEmailAddress");
            this.lblEmailAddress.Name = "lblEmailAddress";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // LicenseWindow
            // 
            this.AcceptButton = this.btnRegister;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.grbLicenseDetails);
            this.Controls.Add(this.llbLink);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRegisterLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseWindow";
            this.grbLicenseDetails.ResumeLayout(false);
            this.grbLicenseDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRegisterLicense;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel llbLink;
        private System.Windows.Forms.GroupBox grbLicenseDetails;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.TextBox txtEmailAddress;
        private System.Windows.Forms.TextBox txtLicenseeName;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Number of registration attempts made in this dialog.
        /// </summary>
        private int registrationAttempts;
    }
}
