namespace XWFIM {
    partial class QuickHelp {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickHelp));
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHelp.Location = new System.Drawing.Point(12, 12);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(400, 300);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = "1. Tools | Enter X-Ways website credentials: enter the username and password of each edition you are licensed for, and Test them.\r\n\r\n" +
                "2. Install type: pick the edition. Its versions are listed, newest first; * marks the current release.\r\n\r\n" +
                "3. Choose the version to install, the base directory (...) and the X-Ways folder name.\r\n\r\n" +
                "4. Options: back up the existing installation, keep its WinHex.cfg, clean install, WinHex executables, MPlayer, Tesseract, desktop shortcuts, and deleting the downloads from Temp afterwards.\r\n\r\n" +
                "5. Click Install. Progress and messages show at the bottom.\r\n\r\n" +
                "Tools menu: Create portable installation copies the install to a drive; Verify installation compares the installed files with the downloaded archive; Proxy settings sets the proxy used for downloads.";
            // 
            // QuickHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 324);
            this.Controls.Add(this.lblHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QuickHelp";
            this.Text = "Quick help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblHelp;
    }
}
