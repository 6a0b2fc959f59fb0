namespace ZenveNix
{
    partial class FiltersDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblReads;
        private System.Windows.Forms.NumericUpDown nudReads;
        private System.Windows.Forms.Label lblLOBReads;
        private System.Windows.Forms.NumericUpDown nudLOBReads;
        private System.Windows.Forms.Label lblCompileTime;
        private System.Windows.Forms.NumericUpDown nudCompileTime;
        private System.Windows.Forms.Label lblExecutionTime;
        private System.Windows.Forms.NumericUpDown nudExecutionTime;
        private System.Windows.Forms.Label lblRoundtripTime;
        private System.Windows.Forms.NumericUpDown nudRoundtripTime;
        private System.Windows.Forms.Label lblTableName;
        private System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.Label lblQueryContent;
        private System.Windows.Forms.TextBox txtQueryContent;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblReads = new System.Windows.Forms.Label();
            this.nudReads = new System.Windows.Forms.NumericUpDown();
            this.lblLOBReads = new System.Windows.Forms.Label();
            this.nudLOBReads = new System.Windows.Forms.NumericUpDown();
            this.lblCompileTime = new System.Windows.Forms.Label();
            this.nudCompileTime = new System.Windows.Forms.NumericUpDown();
            this.lblExecutionTime = new System.Windows.Forms.Label();
            this.nudExecutionTime = new System.Windows.Forms.NumericUpDown();
            this.lblRoundtripTime = new System.Windows.Forms.Label();
            this.nudRoundtripTime = new System.Windows.Forms.NumericUpDown();
            this.lblTableName = new System.Windows.Forms.Label();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.lblQueryContent = new System.Windows.Forms.Label();
            this.txtQueryContent = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudReads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLOBReads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCompileTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExecutionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRoundtripTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReads
            // 
            this.lblReads.AutoSize = true;
            this.lblReads.Location = new System.Drawing.Point(8, 17);
            this.lblReads.Name = "lblReads";
            this.lblReads.TabIndex = 0;
            this.lblReads.Text = "Minimum Reads [pages]:";
            // 
            // nudReads
            // 
            this.nudReads.Location = new System.Drawing.Point(190, 14);
            this.nudReads.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudReads.Name = "nudReads";
            this.nudReads.Size = new System.Drawing.Size(120, 23);
            this.nudReads.TabIndex = 1;
            // 
            // lblLOBReads
            // 
            this.lblLOBReads.AutoSize = true;
            this.lblLOBReads.Location = new System.Drawing.Point(8, 46);
            this.lblLOBReads.Name = "lblLOBReads";
            this.lblLOBReads.TabIndex = 2;
            this.lblLOBReads.Text = "Minimum LOB Reads [pages]:";
            // 
            // nudLOBReads
            // 
            this.nudLOBReads.Location = new System.Drawing.Point(190, 43);
            this.nudLOBReads.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudLOBReads.Name = "nudLOBReads";
            this.nudLOBReads.Size = new System.Drawing.Size(120, 23);
            this.nudLOBReads.TabIndex = 3;
            // 
            // lblCompileTime
            // 
            this.lblCompileTime.AutoSize = true;
            this.lblCompileTime.Location = new System.Drawing.Point(8, 75);
            this.lblCompileTime.Name = "lblCompileTime";
            this.lblCompileTime.TabIndex = 4;
            this.lblCompileTime.Text = "Minimum Compile Time [ms]:";
            // 
            // nudCompileTime
            // 
            this.nudCompileTime.Location = new System.Drawing.Point(190, 72);
            this.nudCompileTime.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudCompileTime.Name = "nudCompileTime";
            this.nudCompileTime.Size = new System.Drawing.Size(120, 23);
            this.nudCompileTime.TabIndex = 5;
            // 
            // lblExecutionTime
            // 
            this.lblExecutionTime.AutoSize = true;
            this.lblExecutionTime.Location = new System.Drawing.Point(8, 104);
            this.lblExecutionTime.Name = "lblExecutionTime";
            this.lblExecutionTime.TabIndex = 6;
            this.lblExecutionTime.Text = "Minimum Execution Time [ms]:";
            // 
            // nudExecutionTime
            // 
            this.nudExecutionTime.Location = new System.Drawing.Point(190, 101);
            this.nudExecutionTime.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudExecutionTime.Name = "nudExecutionTime";
            this.nudExecutionTime.Size = new System.Drawing.Size(120, 23);
            this.nudExecutionTime.TabIndex = 7;
            // 
            // lblRoundtripTime
            // 
            this.lblRoundtripTime.AutoSize = true;
            this.lblRoundtripTime.Location = new System.Drawing.Point(8, 133);
            this.lblRoundtripTime.Name = "lblRoundtripTime";
            this.lblRoundtripTime.TabIndex = 8;
            this.lblRoundtripTime.Text = "Minimum Roundtrip Time [ms]:";
            // 
            // nudRoundtripTime
            // 
            this.nudRoundtripTime.Location = new System.Drawing.Point(190, 130);
            this.nudRoundtripTime.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudRoundtripTime.Name = "nudRoundtripTime";
            this.nudRoundtripTime.Size = new System.Drawing.Size(120, 23);
            this.nudRoundtripTime.TabIndex = 9;
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(8, 162);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.TabIndex = 10;
            this.lblTableName.Text = "Table Name:";
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new System.Drawing.Point(190, 159);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(300, 23);
            this.txtTableName.TabIndex = 11;
            // 
            // lblQueryContent
            // 
            this.lblQueryContent.AutoSize = true;
            this.lblQueryContent.Location = new System.Drawing.Point(8, 191);
            this.lblQueryContent.Name = "lblQueryContent";
            this.lblQueryContent.TabIndex = 12;
            this.lblQueryContent.Text = "Query Contains:";
            // 
            // txtQueryContent
            // 
            this.txtQueryContent.Location = new System.Drawing.Point(190, 188);
            this.txtQueryContent.Name = "txtQueryContent";
            this.txtQueryContent.Size = new System.Drawing.Size(300, 23);
            this.txtQueryContent.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(334, 225);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(415, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FiltersDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(502, 260);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudReads);
            this.Controls.Add(this.lblReads);
            this.Controls.Add(this.nudLOBReads);
            this.Controls.Add(this.lblLOBReads);
            this.Controls.Add(this.nudCompileTime);
            this.Controls.Add(this.lblCompileTime);
            this.Controls.Add(this.nudExecutionTime);
            this.Controls.Add(this.lblExecutionTime);
            this.Controls.Add(this.nudRoundtripTime);
            this.Controls.Add(this.lblRoundtripTime);
            this.Controls.Add(this.txtTableName);
            this.Controls.Add(this.lblTableName);
            this.Controls.Add(this.txtQueryContent);
            this.Controls.Add(this.lblQueryContent);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FiltersDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.Load += new System.EventHandler(this.FiltersDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudReads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLOBReads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCompileTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExecutionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRoundtripTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
