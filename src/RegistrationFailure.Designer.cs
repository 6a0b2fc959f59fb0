namespace ZenveNix
{
    partial class RegistrationFailure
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationFailure));
            this.lblRegistrationFailed = new System.Windows.Forms.Label();
            this.lblPleaseSendEmail = new System.Windows.Forms.Label();
            this.lblRequestData = new System.Windows.Forms.Label();
            this.txtRequestKey = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.llbLink = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblRegistrationFailed
            // 
            resources.ApplyResources(this.lblRegistrationFailed, "lblRegistrationFailed");
            this.lblRegistrationFailed.Name = "lblRegistrationFailed";
            // 
            // lblPleaseSendEmail
            // 
            resources.ApplyResources(this.lblPleaseSendEmail, "lblPleaseSendEmail");
            this.lblPleaseSendEmail.Name = "lblPleaseSendEmail";
            // 
            // lblRequestData
            // 
            resources.ApplyResources(this.lblRequestData, "lblRequestData");
            this.lblRequestData.Name = "lblRequestData";
            // 
            // txtRequestKey
            // 
            resources.ApplyResources(this.txtRequestKey, "txtRequestKey");
            this.txtRequestKey.Name = "txtRequestKey";
            this.txtRequestKey.ReadOnly = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // llbLink
            // 
            resources.ApplyResources(this.llbLink, "llbLink");
            this.llbLink.Name = "llbLink";
            this.llbLink.TabStop = true;
            this.llbLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbLink_LinkClicked);
            // 
            // RegistrationFailure
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.llbLink);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRequestKey);
            this.Controls.Add(this.lblRequestData);
            this.Controls.Add(this.lblPleaseSendEmail);
            this.Controls.Add(this.lblRegistrationFailed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RegistrationFailure";
            this.Load += new System.EventHandler(this.RegistrationFailure_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRegistrationFailed;
        private System.Windows.Forms.Label lblPleaseSendEmail;
        private System.Windows.Forms.Label lblRequestData;
        private System.Windows.Forms.TextBox txtRequestKey;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.LinkLabel llbLink;
    }
}
