namespace IxvaTix
{
    partial class frmMain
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
            this.lblBackupType = new System.Windows.Forms.Label();
            this.cmbBackupType = new System.Windows.Forms.ComboBox();
            this.btnAbout = new System.Windows.Forms.Button();
            this.lblDestination = new System.Windows.Forms.Label();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkIncludeSubdirectories = new System.Windows.Forms.CheckBox();
            this.lstDirList = new System.Windows.Forms.ListBox();
            this.btnAddDirectory = new System.Windows.Forms.Button();
            this.btnRemoveDirectory = new System.Windows.Forms.Button();
            this.btnStartBackup = new System.Windows.Forms.Button();
            this.dlgFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblBackupType
            // 
            this.lblBackupType.AutoSize = true;
            this.lblBackupType.Location = new System.Drawing.Point(9, 15);
            this.lblBackupType.Name = "lblBackupType";
            this.lblBackupType.Size = new System.Drawing.Size(78, 15);
            this.lblBackupType.TabIndex = 0;
            this.lblBackupType.Text = "Backup Type:";
            // 
            // cmbBackupType
            // 
            this.cmbBackupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackupType.Items.AddRange(new object[] {
            "Basic Backup",
            "Selective Backup"});
            this.cmbBackupType.Location = new System.Drawing.Point(95, 12);
            this.cmbBackupType.Name = "cmbBackupType";
            this.cmbBackupType.Size = new System.Drawing.Size(229, 23);
            this.cmbBackupType.TabIndex = 1;
            this.cmbBackupType.SelectedIndexChanged += new System.EventHandler(this.cmbBackupType_SelectedIndexChanged);
            // 
            // btnAbout
            // 
            this.btnAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbout.ForeColor = System.Drawing.Color.MediumBlue;
            this.btnAbout.Location = new System.Drawing.Point(330, 11);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(110, 25);
            this.btnAbout.TabIndex = 2;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new System.Drawing.Point(9, 45);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(70, 15);
            this.lblDestination.TabIndex = 0;
            this.lblDestination.Text = "Destination:";
            // 
            // txtDestination
            // 
            this.txtDestination.Location = new System.Drawing.Point(95, 42);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(229, 23);
            this.txtDestination.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.Location = new System.Drawing.Point(330, 41);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(110, 25);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkIncludeSubdirectories
            // 
            this.chkIncludeSubdirectories.AutoSize = true;
            this.chkIncludeSubdirectories.Location = new System.Drawing.Point(95, 71);
            this.chkIncludeSubdirectories.Name = "chkIncludeSubdirectories";
            this.chkIncludeSubdirectories.Size = new System.Drawing.Size(151, 19);
            this.chkIncludeSubdirectories.TabIndex = 5;
            this.chkIncludeSubdirectories.Text = "Include subdirectories";
            this.chkIncludeSubdirectories.UseVisualStyleBackColor = true;
            // 
            // lstDirList
            // 
            this.lstDirList.HorizontalScrollbar = true;
            this.lstDirList.ItemHeight = 15;
            this.lstDirList.Location = new System.Drawing.Point(12, 98);
            this.lstDirList.Name = "lstDirList";
            this.lstDirList.Size = new System.Drawing.Size(312, 154);
            this.lstDirList.TabIndex = 6;
            // 
            // btnAddDirectory
            // 
            this.btnAddDirectory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddDirectory.Location = new System.Drawing.Point(330, 98);
            this.btnAddDirectory.Name = "btnAddDirectory";
            this.btnAddDirectory.Size = new System.Drawing.Size(110, 25);
            this.btnAddDirectory.TabIndex = 7;
            this.btnAddDirectory.Text = "Add Directory";
            this.btnAddDirectory.UseVisualStyleBackColor = true;
            this.btnAddDirectory.Click += new System.EventHandler(this.btnAddDirectory_Click);
            // 
            // btnRemoveDirectory
            // 
            this.btnRemoveDirectory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveDirectory.Location = new System.Drawing.Point(330, 129);
            this.btnRemoveDirectory.Name = "btnRemoveDirectory";
            this.btnRemoveDirectory.Size = new System.Drawing.Size(110, 25);
            this.btnRemoveDirectory.TabIndex = 8;
            this.btnRemoveDirectory.Text = "Remove Directory";
            this.btnRemoveDirectory.UseVisualStyleBackColor = true;
            this.btnRemoveDirectory.Click += new System.EventHandler(this.btnRemoveDirectory_Click);
            // 
            // btnStartBackup
            // 
            this.btnStartBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartBackup.ForeColor = System.Drawing.Color.MediumBlue;
            this.btnStartBackup.Location = new System.Drawing.Point(330, 227);
            this.btnStartBackup.Name = "btnStartBackup";
            this.btnStartBackup.Size = new System.Drawing.Size(110, 25);
            this.btnStartBackup.TabIndex = 9;
            this.btnStartBackup.Text = "Start Backup";
            this.btnStartBackup.UseVisualStyleBackColor = true;
            this.btnStartBackup.Click += new System.EventHandler(this.btnStartBackup_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 264);
            this.Controls.Add(this.lblBackupType);
            this.Controls.Add(this.cmbBackupType);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.txtDestination);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.chkIncludeSubdirectories);
            this.Controls.Add(this.lstDirList);
            this.Controls.Add(this.btnAddDirectory);
            this.Controls.Add(this.btnRemoveDirectory);
            this.Controls.Add(this.btnStartBackup);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxviNex Backup";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblBackupType;
        public System.Windows.Forms.ComboBox cmbBackupType;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox chkIncludeSubdirectories;
        public System.Windows.Forms.ListBox lstDirList;
        private System.Windows.Forms.Button btnAddDirectory;
        private System.Windows.Forms.Button btnRemoveDirectory;
        public System.Windows.Forms.Button btnStartBackup;
        private System.Windows.Forms.FolderBrowserDialog dlgFolderBrowser;
    }
}
