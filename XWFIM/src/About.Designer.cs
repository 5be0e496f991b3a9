namespace XWFIM {
    partial class About {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lnkXWays = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            // 
            // lnkXWays
            // 
            this.lnkXWays.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkXWays.Location = new System.Drawing.Point(12, 45);
            this.lnkXWays.Name = "lnkXWays";
            this.lnkXWays.Size = new System.Drawing.Size(200, 13);
            this.lnkXWays.TabIndex = 1;
            this.lnkXWays.Text = "www.x-ways.net";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(297, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 110);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lnkXWays);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About XWFIM";
            this.Load += new System.EventHandler(this.About_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkXWays;
        private DevExpress.XtraEditors.SimpleButton btnOK;
    }
}
