namespace IxvaTix
{
    partial class frmBackupProgress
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackupProgress));
            this.grpBackupInfo = new System.Windows.Forms.GroupBox();
            this.lblSpaceDisk = new System.Windows.Forms.Label();
            this.lblSizeBackup = new System.Windows.Forms.Label();
            this.lblTypeBackup = new System.Windows.Forms.Label();
            this.lblBackupSize = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblBackupType = new System.Windows.Forms.Label();
            this.lblBackupLocation = new System.Windows.Forms.Label();
            this.lblDiskSpace = new System.Windows.Forms.Label();
            this.grpProgress = new System.Windows.Forms.GroupBox();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.lblDataCopied = new System.Windows.Forms.Label();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.txtProgress = new System.Windows.Forms.RichTextBox();
            this.grpBackupInfo.SuspendLayout();
            this.grpProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBackupInfo
            // 
            this.grpBackupInfo.Controls.Add(this.lblSpaceDisk);
            this.grpBackupInfo.Controls.Add(this.lblSizeBackup);
            this.grpBackupInfo.Controls.Add(this.lblTypeBackup);
            this.grpBackupInfo.Controls.Add(this.lblBackupSize);
            this.grpBackupInfo.Controls.Add(this.lblLocation);
            this.grpBackupInfo.Controls.Add(this.lblBackupType);
            this.grpBackupInfo.Controls.Add(this.lblBackupLocation);
            this.grpBackupInfo.Controls.Add(this.lblDiskSpace);
            this.grpBackupInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.grpBackupInfo.Location = new System.Drawing.Point(5, -1);
            this.grpBackupInfo.Name = "grpBackupInfo";
            this.grpBackupInfo.Size = new System.Drawing.Size(222, 190);
            this.grpBackupInfo.TabIndex = 0;
            this.grpBackupInfo.TabStop = false;
            this.grpBackupInfo.Text = "Backup Information";
            // 
            // lblSpaceDisk
            // 
            this.lblSpaceDisk.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSpaceDisk.Location = new System.Drawing.Point(129, 69);
            this.lblSpaceDisk.Name = "lblSpaceDisk";
            this.lblSpaceDisk.Size = new System.Drawing.Size(84, 15);
            this.lblSpaceDisk.TabIndex = 0;
            this.lblSpaceDisk.MouseEnter += new System.EventHandler(this.MouseEnters);
            // 
            // lblSizeBackup
            // 
            this.lblSizeBackup.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSizeBackup.Location = new System.Drawing.Point(75, 44);
            this.lblSizeBackup.Name = "lblSizeBackup";
            this.lblSizeBackup.Size = new System.Drawing.Size(138, 15);
            this.lblSizeBackup.TabIndex = 0;
            this.lblSizeBackup.MouseEnter += new System.EventHandler(this.MouseEnters);
            // 
            // lblTypeBackup
            // 
            this.lblTypeBackup.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblTypeBackup.Location = new System.Drawing.Point(81, 19);
            this.lblTypeBackup.Name = "lblTypeBackup";
            this.lblTypeBackup.Size = new System.Drawing.Size(132, 15);
            this.lblTypeBackup.TabIndex = 0;
            this.lblTypeBackup.MouseEnter += new System.EventHandler(this.MouseEnters);
            // 
            // lblBackupSize
            // 
            this.lblBackupSize.AutoSize = true;
            this.lblBackupSize.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblBackupSize.Location = new System.Drawing.Point(7, 44);
            this.lblBackupSize.Name = "lblBackupSize";
            this.lblBackupSize.Size = new System.Drawing.Size(72, 15);
            this.lblBackupSize.TabIndex = 0;
            this.lblBackupSize.Text = "Backup Size:";
            this.lblBackupSize.MouseEnter += new System.EventHandler(this.MouseEnters);
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblLocation.Location = new System.Drawing.Point(7, 94);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(101, 15);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "Backup Location: ";
            this.lblLocation.MouseEnter += new System.EventHandler(this.MouseEnters);
            // 
            // lblBackupType
            // 
            this.lblBackupType.AutoSize = true;
            this.lblBackupType.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblBackupType.Location = new System.Drawing.Point(7, 19);
            this.lblBackupType.Name = "lblBackupType";
            this.lblBackupType.Size = new System.Drawing.Size(78, 15);
            this.lblBackupType.TabIndex = 0;
            this.lblBackupType.Text = "Backup Type:";
            this.lblBackupType.MouseEnter += new System.EventHandler(this.MouseEnters);
            // 
            // lblBackupLocation
            // 
            this.lblBackupLocation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackupLocation.Location = new System.Drawing.Point(6, 109);
            this.lblBackupLocation.Name = "lblBackupLocation";
            this.lblBackupLocation.Size = new System.Drawing.Size(210, 67);
            this.lblBackupLocation.TabIndex = 0;
            this.lblBackupLocation.MouseEnter += new System.EventHandler(this.MouseEnters);
            // 
            // lblDiskSpace
            // 
            this.lblDiskSpace.AutoSize = true;
            this.lblDiskSpace.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiskSpace.Location = new System.Drawing.Point(7, 69);
            this.lblDiskSpace.Name = "lblDiskSpace";
            this.lblDiskSpace.Size = new System.Drawing.Size(126, 15);
            this.lblDiskSpace.TabIndex = 0;
            this.lblDiskSpace.Text = "Remaining Disk Space:";
            this.lblDiskSpace.MouseEnter += new System.EventHandler(this.MouseEnters);
            // 
            // grpProgress
            // 
            this.grpProgress.Controls.Add(this.ProgressBar);
            this.grpProgress.Controls.Add(this.lblDataCopied);
            this.grpProgress.Controls.Add(this.lblPercentage);
            this.grpProgress.Controls.Add(this.txtProgress);
            this.grpProgress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.grpProgress.Location = new System.Drawing.Point(233, -1);
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.Size = new System.Drawing.Size(603, 190);
            this.grpProgress.TabIndex = 0;
            this.grpProgress.TabStop = false;
            this.grpProgress.Text = "Progress";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(6, 144);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(591, 23);
            this.ProgressBar.TabIndex = 0;
            // 
            // lblDataCopied
            // 
            this.lblDataCopied.AutoSize = true;
            this.lblDataCopied.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDataCopied.Location = new System.Drawing.Point(3, 170);
            this.lblDataCopied.Name = "lblDataCopied";
            this.lblDataCopied.Size = new System.Drawing.Size(140, 15);
            this.lblDataCopied.TabIndex = 0;
            this.lblDataCopied.Text = "Data Copied: 0 MB (0 GB)";
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblPercentage.Location = new System.Drawing.Point(554, 170);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(23, 15);
            this.lblPercentage.TabIndex = 0;
            this.lblPercentage.Text = "0%";
            // 
            // txtProgress
            // 
            this.txtProgress.BackColor = System.Drawing.Color.White;
            this.txtProgress.Enabled = false;
            this.txtProgress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProgress.Location = new System.Drawing.Point(6, 19);
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtProgress.Size = new System.Drawing.Size(591, 119);
            this.txtProgress.TabIndex = 1;
            this.txtProgress.Text = "";
            this.txtProgress.WordWrap = false;
            // 
            // frmBackupProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 193);
            this.Controls.Add(this.grpBackupInfo);
            this.Controls.Add(this.grpProgress);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmBackupProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup Progress";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBackupProgress_FormClosing);
            this.grpBackupInfo.ResumeLayout(false);
            this.grpBackupInfo.PerformLayout();
            this.grpProgress.ResumeLayout(false);
            this.grpProgress.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBackupInfo;
        private System.Windows.Forms.GroupBox grpProgress;
        public System.Windows.Forms.Label lblBackupSize;
        public System.Windows.Forms.Label lblLocation;
        public System.Windows.Forms.Label lblBackupType;
        public System.Windows.Forms.Label lblBackupLocation;
        public System.Windows.Forms.Label lblDiskSpace;
        public System.Windows.Forms.ProgressBar ProgressBar;
        public System.Windows.Forms.Label lblDataCopied;
        public System.Windows.Forms.Label lblPercentage;
        public System.Windows.Forms.RichTextBox txtProgress;
        public System.Windows.Forms.Label lblSpaceDisk;
        public System.Windows.Forms.Label lblSizeBackup;
        public System.Windows.Forms.Label lblTypeBackup;
    }
}
