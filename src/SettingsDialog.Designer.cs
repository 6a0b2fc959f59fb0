namespace ZenveNix
{
    partial class SettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLogFolder;
        private System.Windows.Forms.Label lblDisplayTemplate;
        private System.Windows.Forms.TextBox txtLogFolder;
        private System.Windows.Forms.TextBox txtDisplayTemplate;
        private System.Windows.Forms.Button btnBrowseLogFolder;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkPersistLocation;
        private System.Windows.Forms.GroupBox gbIndicators;
        private System.Windows.Forms.DataGridView grdIndicators;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndicatorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Green;
        private System.Windows.Forms.DataGridViewTextBoxColumn Yellow;
        private System.Windows.Forms.DataGridViewTextBoxColumn Orange;
        private System.Windows.Forms.DataGridViewTextBoxColumn Red;
        private System.Windows.Forms.DataGridViewTextBoxColumn Black;
        private System.Windows.Forms.Button btnReset;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.lblLogFolder = new System.Windows.Forms.Label();
            this.lblDisplayTemplate = new System.Windows.Forms.Label();
            this.txtLogFolder = new System.Windows.Forms.TextBox();
            this.txtDisplayTemplate = new System.Windows.Forms.TextBox();
            this.btnBrowseLogFolder = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkPersistLocation = new System.Windows.Forms.CheckBox();
            this.gbIndicators = new System.Windows.Forms.GroupBox();
            this.grdIndicators = new System.Windows.Forms.DataGridView();
            this.IndicatorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Green = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Yellow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Orange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Red = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Black = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReset = new System.Windows.Forms.Button();
            this.gbIndicators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdIndicators)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLogFolder
            // 
            this.lblLogFolder.AutoSize = true;
            this.lblLogFolder.Location = new System.Drawing.Point(8, 14);
            this.lblLogFolder.Name = "lblLogFolder";
            this.lblLogFolder.Size = new System.Drawing.Size(107, 15);
            this.lblLogFolder.TabIndex = 0;
            this.lblLogFolder.Text = "Default Log Folder:";
            // 
            // lblDisplayTemplate
            // 
            this.lblDisplayTemplate.AutoSize = true;
            this.lblDisplayTemplate.Location = new System.Drawing.Point(8, 43);
            this.lblDisplayTemplate.Name = "lblDisplayTemplate";
            this.lblDisplayTemplate.Size = new System.Drawing.Size(101, 15);
            this.lblDisplayTemplate.TabIndex = 3;
            this.lblDisplayTemplate.Text = "Display Template:";
            // 
            // txtLogFolder
            // 
            this.txtLogFolder.Location = new System.Drawing.Point(136, 11);
            this.txtLogFolder.Name = "txtLogFolder";
            this.txtLogFolder.Size = new System.Drawing.Size(520, 23);
            this.txtLogFolder.TabIndex = 1;
            // 
            // txtDisplayTemplate
            // 
            this.txtDisplayTemplate.Location = new System.Drawing.Point(136, 40);
            this.txtDisplayTemplate.Name = "txtDisplayTemplate";
            this.txtDisplayTemplate.Size = new System.Drawing.Size(520, 23);
            this.txtDisplayTemplate.TabIndex = 4;
            // 
            // btnBrowseLogFolder
            // 
            this.btnBrowseLogFolder.Location = new System.Drawing.Point(662, 11);
            this.btnBrowseLogFolder.Name = "btnBrowseLogFolder";
            this.btnBrowseLogFolder.Size = new System.Drawing.Size(35, 23);
            this.btnBrowseLogFolder.TabIndex = 2;
            this.btnBrowseLogFolder.Text = "...";
            this.btnBrowseLogFolder.UseVisualStyleBackColor = true;
            this.btnBrowseLogFolder.Click += new System.EventHandler(this.btnBrowseLogFolder_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(581, 319);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(663, 319);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkPersistLocation
            // 
            this.chkPersistLocation.AutoSize = true;
            this.chkPersistLocation.Location = new System.Drawing.Point(11, 69);
            this.chkPersistLocation.Name = "chkPersistLocation";
            this.chkPersistLocation.Size = new System.Drawing.Size(202, 19);
            this.chkPersistLocation.TabIndex = 5;
            this.chkPersistLocation.Text = "Persist Window Location and Size";
            this.chkPersistLocation.UseVisualStyleBackColor = true;
            // 
            // gbIndicators
            // 
            this.gbIndicators.Controls.Add(this.grdIndicators);
            this.gbIndicators.Location = new System.Drawing.Point(11, 94);
            this.gbIndicators.Name = "gbIndicators";
            this.gbIndicators.Size = new System.Drawing.Size(727, 216);
            this.gbIndicators.TabIndex = 6;
            this.gbIndicators.TabStop = false;
            this.gbIndicators.Text = "Visual Indicators";
            // 
            // grdIndicators
            // 
            this.grdIndicators.AllowUserToAddRows = false;
            this.grdIndicators.AllowUserToDeleteRows = false;
            this.grdIndicators.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdIndicators.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdIndicators.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdIndicators.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IndicatorName,
            this.Green,
            this.Yellow,
            this.Orange,
            this.Red,
            this.Black});
            this.grdIndicators.Location = new System.Drawing.Point(6, 22);
            this.grdIndicators.Name = "grdIndicators";
            this.grdIndicators.Size = new System.Drawing.Size(708, 179);
            this.grdIndicators.TabIndex = 7;
            // 
            // IndicatorName
            // 
            this.IndicatorName.DataPropertyName = "IndicatorName";
            this.IndicatorName.HeaderText = "Indicator";
            this.IndicatorName.Name = "IndicatorName";
            this.IndicatorName.ReadOnly = true;
            this.IndicatorName.Width = 79;
            // 
            // Green
            // 
            this.Green.DataPropertyName = "Green";
            this.Green.HeaderText = "Low (Green)";
            this.Green.Name = "Green";
            this.Green.Width = 88;
            // 
            // Yellow
            // 
            this.Yellow.DataPropertyName = "Yellow";
            this.Yellow.HeaderText = "Above Low (Yellow)";
            this.Yellow.Name = "Yellow";
            this.Yellow.Width = 125;
            // 
            // Orange
            // 
            this.Orange.DataPropertyName = "Orange";
            this.Orange.HeaderText = "Notice (Orange)";
            this.Orange.Name = "Orange";
            this.Orange.Width = 107;
            // 
            // Red
            // 
            this.Red.DataPropertyName = "Red";
            this.Red.HeaderText = "High (Red)";
            this.Red.Name = "Red";
            this.Red.Width = 82;
            // 
            // Black
            // 
            this.Black.DataPropertyName = "Black";
            this.Black.HeaderText = "Alert (Black)";
            this.Black.Name = "Black";
            this.Black.Width = 88;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(11, 319);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 8;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(747, 349);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.gbIndicators);
            this.Controls.Add(this.chkPersistLocation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnBrowseLogFolder);
            this.Controls.Add(this.txtDisplayTemplate);
            this.Controls.Add(this.txtLogFolder);
            this.Controls.Add(this.lblDisplayTemplate);
            this.Controls.Add(this.lblLogFolder);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.gbIndicators.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdIndicators)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
