namespace XWFIM {
    partial class Credentials {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Credentials));
            this.gcDongle = new DevExpress.XtraEditors.GroupControl();
            this.btnTestDongle = new DevExpress.XtraEditors.SimpleButton();
            this.txtPasswordDongle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtUsernameDongle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lnkQuery = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.gcByod = new DevExpress.XtraEditors.GroupControl();
            this.btnTestByod = new DevExpress.XtraEditors.SimpleButton();
            this.txtPasswordByod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtUsernameByod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.gcInvestigator = new DevExpress.XtraEditors.GroupControl();
            this.btnTestInvestigator = new DevExpress.XtraEditors.SimpleButton();
            this.txtPasswordInvestigator = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtUsernameInvestigator = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.gcImager = new DevExpress.XtraEditors.GroupControl();
            this.btnTestImager = new DevExpress.XtraEditors.SimpleButton();
            this.txtPasswordImager = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtUsernameImager = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcDongle)).BeginInit();
            this.gcDongle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordDongle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameDongle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcByod)).BeginInit();
            this.gcByod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordByod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameByod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvestigator)).BeginInit();
            this.gcInvestigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordInvestigator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameInvestigator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcImager)).BeginInit();
            this.gcImager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordImager.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameImager.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcDongle
            // 
            this.gcDongle.Controls.Add(this.btnTestDongle);
            this.gcDongle.Controls.Add(this.txtPasswordDongle);
            this.gcDongle.Controls.Add(this.labelControl2);
            this.gcDongle.Controls.Add(this.txtUsernameDongle);
            this.gcDongle.Controls.Add(this.labelControl1);
            this.gcDongle.Location = new System.Drawing.Point(12, 12);
            this.gcDongle.Name = "gcDongle";
            this.gcDongle.Size = new System.Drawing.Size(200, 126);
            this.gcDongle.TabIndex = 0;
            this.gcDongle.Text = "X-Ways Forensics (dongle)";
            // 
            // btnTestDongle
            // 
            this.btnTestDongle.Enabled = false;
            this.btnTestDongle.Location = new System.Drawing.Point(119, 98);
            this.btnTestDongle.Name = "btnTestDongle";
            this.btnTestDongle.Size = new System.Drawing.Size(75, 23);
            this.btnTestDongle.TabIndex = 2;
            this.btnTestDongle.Text = "Test";
            // 
            // txtPasswordDongle
            // 
            this.txtPasswordDongle.Location = new System.Drawing.Point(69, 55);
            this.txtPasswordDongle.Name = "txtPasswordDongle";
            this.txtPasswordDongle.Size = new System.Drawing.Size(125, 20);
            this.txtPasswordDongle.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 58);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Password";
            // 
            // txtUsernameDongle
            // 
            this.txtUsernameDongle.Location = new System.Drawing.Point(69, 29);
            this.txtUsernameDongle.Name = "txtUsernameDongle";
            this.txtUsernameDongle.Size = new System.Drawing.Size(125, 20);
            this.txtUsernameDongle.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Username";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(12, 276);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(436, 39);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Enter the username and password as provided in the \"X-Ways Forensics License Status' email message. You can get the current username and password by querying your license status via the link below.";
            // 
            // lnkQuery
            // 
            this.lnkQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkQuery.Location = new System.Drawing.Point(12, 336);
            this.lnkQuery.Name = "lnkQuery";
            this.lnkQuery.Size = new System.Drawing.Size(98, 13);
            this.lnkQuery.TabIndex = 4;
            this.lnkQuery.Text = "Query license status";
            // 
            // gcByod
            // 
            this.gcByod.Controls.Add(this.btnTestByod);
            this.gcByod.Controls.Add(this.txtPasswordByod);
            this.gcByod.Controls.Add(this.labelControl4);
            this.gcByod.Controls.Add(this.txtUsernameByod);
            this.gcByod.Controls.Add(this.labelControl5);
            this.gcByod.Location = new System.Drawing.Point(12, 144);
            this.gcByod.Name = "gcByod";
            this.gcByod.Size = new System.Drawing.Size(200, 126);
            this.gcByod.TabIndex = 1;
            this.gcByod.Text = "X-Ways Forensics (BYOD)";
            // 
            // btnTestByod
            // 
            this.btnTestByod.Enabled = false;
            this.btnTestByod.Location = new System.Drawing.Point(119, 98);
            this.btnTestByod.Name = "btnTestByod";
            this.btnTestByod.Size = new System.Drawing.Size(75, 23);
            this.btnTestByod.TabIndex = 2;
            this.btnTestByod.Text = "Test";
            // 
            // txtPasswordByod
            // 
            this.txtPasswordByod.Location = new System.Drawing.Point(69, 55);
            this.txtPasswordByod.Name = "txtPasswordByod";
            this.txtPasswordByod.Size = new System.Drawing.Size(125, 20);
            this.txtPasswordByod.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 58);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(46, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Password";
            // 
            // txtUsernameByod
            // 
            this.txtUsernameByod.Location = new System.Drawing.Point(69, 29);
            this.txtUsernameByod.Name = "txtUsernameByod";
            this.txtUsernameByod.Size = new System.Drawing.Size(125, 20);
            this.txtUsernameByod.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(5, 32);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Username";
            // 
            // gcInvestigator
            // 
            this.gcInvestigator.Controls.Add(this.btnTestInvestigator);
            this.gcInvestigator.Controls.Add(this.txtPasswordInvestigator);
            this.gcInvestigator.Controls.Add(this.labelControl6);
            this.gcInvestigator.Controls.Add(this.txtUsernameInvestigator);
            this.gcInvestigator.Controls.Add(this.labelControl7);
            this.gcInvestigator.Location = new System.Drawing.Point(248, 12);
            this.gcInvestigator.Name = "gcInvestigator";
            this.gcInvestigator.Size = new System.Drawing.Size(200, 126);
            this.gcInvestigator.TabIndex = 2;
            this.gcInvestigator.Text = "X-Ways Investigator";
            // 
            // btnTestInvestigator
            // 
            this.btnTestInvestigator.Enabled = false;
            this.btnTestInvestigator.Location = new System.Drawing.Point(119, 98);
            this.btnTestInvestigator.Name = "btnTestInvestigator";
            this.btnTestInvestigator.Size = new System.Drawing.Size(75, 23);
            this.btnTestInvestigator.TabIndex = 2;
            this.btnTestInvestigator.Text = "Test";
            // 
            // txtPasswordInvestigator
            // 
            this.txtPasswordInvestigator.Location = new System.Drawing.Point(69, 55);
            this.txtPasswordInvestigator.Name = "txtPasswordInvestigator";
            this.txtPasswordInvestigator.Size = new System.Drawing.Size(125, 20);
            this.txtPasswordInvestigator.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(46, 13);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "Password";
            // 
            // txtUsernameInvestigator
            // 
            this.txtUsernameInvestigator.Location = new System.Drawing.Point(69, 29);
            this.txtUsernameInvestigator.Name = "txtUsernameInvestigator";
            this.txtUsernameInvestigator.Size = new System.Drawing.Size(125, 20);
            this.txtUsernameInvestigator.TabIndex = 0;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 32);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Username";
            // 
            // gcImager
            // 
            this.gcImager.Controls.Add(this.btnTestImager);
            this.gcImager.Controls.Add(this.txtPasswordImager);
            this.gcImager.Controls.Add(this.labelControl9);
            this.gcImager.Controls.Add(this.txtUsernameImager);
            this.gcImager.Controls.Add(this.labelControl10);
            this.gcImager.Location = new System.Drawing.Point(248, 144);
            this.gcImager.Name = "gcImager";
            this.gcImager.Size = new System.Drawing.Size(200, 126);
            this.gcImager.TabIndex = 3;
            this.gcImager.Text = "X-Ways Imager";
            // 
            // btnTestImager
            // 
            this.btnTestImager.Enabled = false;
            this.btnTestImager.Location = new System.Drawing.Point(119, 98);
            this.btnTestImager.Name = "btnTestImager";
            this.btnTestImager.Size = new System.Drawing.Size(75, 23);
            this.btnTestImager.TabIndex = 2;
            this.btnTestImager.Text = "Test";
            // 
            // txtPasswordImager
            // 
            this.txtPasswordImager.Location = new System.Drawing.Point(69, 55);
            this.txtPasswordImager.Name = "txtPasswordImager";
            this.txtPasswordImager.Size = new System.Drawing.Size(125, 20);
            this.txtPasswordImager.TabIndex = 1;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 58);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(46, 13);
            this.labelControl9.TabIndex = 2;
            this.labelControl9.Text = "Password";
            // 
            // txtUsernameImager
            // 
            this.txtUsernameImager.Location = new System.Drawing.Point(69, 29);
            this.txtUsernameImager.Name = "txtUsernameImager";
            this.txtUsernameImager.Size = new System.Drawing.Size(125, 20);
            this.txtUsernameImager.TabIndex = 0;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(5, 32);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(48, 13);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "Username";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.barStaticItem2});
            this.barManager1.MaxItemId = 4;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Passwords will be AES encrypted and stored in the settings file.";
            this.barStaticItem1.Id = 1;
            this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(460, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 403);
            this.barDockControlBottom.Size = new System.Drawing.Size(460, 29);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 403);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(460, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 403);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItem2.Id = 2;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHyperLinkEdit1.Caption = "Query license status";
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(367, 374);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            // 
            // Credentials
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 432);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gcImager);
            this.Controls.Add(this.gcInvestigator);
            this.Controls.Add(this.gcByod);
            this.Controls.Add(this.lnkQuery);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.gcDongle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Credentials";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credentials";
            this.Load += new System.EventHandler(this.Credentials_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcDongle)).EndInit();
            this.gcDongle.ResumeLayout(false);
            this.gcDongle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordDongle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameDongle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcByod)).EndInit();
            this.gcByod.ResumeLayout(false);
            this.gcByod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordByod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameByod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvestigator)).EndInit();
            this.gcInvestigator.ResumeLayout(false);
            this.gcInvestigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordInvestigator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameInvestigator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcImager)).EndInit();
            this.gcImager.ResumeLayout(false);
            this.gcImager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordImager.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameImager.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl gcDongle;
        private DevExpress.XtraEditors.TextEdit txtPasswordDongle;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtUsernameDongle;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkQuery;
        private DevExpress.XtraEditors.SimpleButton btnTestDongle;
        private DevExpress.XtraEditors.GroupControl gcByod;
        private DevExpress.XtraEditors.SimpleButton btnTestByod;
        private DevExpress.XtraEditors.TextEdit txtPasswordByod;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtUsernameByod;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl gcInvestigator;
        private DevExpress.XtraEditors.SimpleButton btnTestInvestigator;
        private DevExpress.XtraEditors.TextEdit txtPasswordInvestigator;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtUsernameInvestigator;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GroupControl gcImager;
        private DevExpress.XtraEditors.SimpleButton btnTestImager;
        private DevExpress.XtraEditors.TextEdit txtPasswordImager;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtUsernameImager;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraEditors.SimpleButton btnOK;
    }
}
