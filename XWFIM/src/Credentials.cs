/*
 * Edits four username and password pairs through public properties: the caller sets them, the
 * Shown handler copies them into the text boxes, and the Closing handler copies the edited text
 * back. All event wiring happens in Credentials_Load, which the designer hooks to Load. Each Test
 * button builds its own IWebData object (Forensics, Byod, Investigator or Imager) from the current
 * text and hands it to TestSettings. TestSettings asks an XWProgram for versions and reports
 * either success or the exception message. Proxy is passed unchanged to each test's XWProgram.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using XWData;

namespace XWFIM {
    public partial class Credentials : XtraForm {
        /// <summary>
        /// The designer layout creates every Test button disabled, and the text boxes stay empty
        /// until the Shown handler fills them.
        /// </summary>
        public Credentials() {
            InitializeComponent();
        }
        /// <summary>
        /// The caller sets these before showing the form. After the form closes, each username
        /// property holds the trimmed text and each password property holds the text exactly as
        /// typed.
        /// </summary>
        public string DongleUsername { get; set; }
        public string DonglePassword { get; set; }
        public string ByodUsername { get; set; }
        public string ByodPassword { get; set; }
        public string InvestigatorUsername { get; set; }
        public string InvestigatorPassword { get; set; }
        public string ImagerUsername { get; set; }
        public string ImagerPassword { get; set; }
        /// <summary>
        /// Handed as is to XWProgram on every test; this form never checks or changes it.
        /// </summary>
        public ProxyInfo Proxy { get; set; }
        private void Credentials_Load(object sender, EventArgs e) {
            lnkQuery.Click += delegate { System.Diagnostics.Process.Start("http://www.x-ways.net/winhex/license.html"); };
            // enable/disable Test button
            txtUsernameDongle.TextChanged += delegate { btnTestDongle.Enabled = (txtUsernameDongle.Text.Trim().Length > 0 && txtPasswordDongle.Text.Trim().Length > 0); };
            // Both boxes of a pair run the same rule, so editing either one re-evaluates the
            // button. Whitespace-only text keeps Test disabled: username "ab" with password "  "
            // gives false.
            txtPasswordDongle.TextChanged += delegate { btnTestDongle.Enabled = (txtUsernameDongle.Text.Trim().Length > 0 && txtPasswordDongle.Text.Trim().Length > 0); };
            txtUsernameByod.TextChanged += delegate { btnTestByod.Enabled = (txtUsernameByod.Text.Trim().Length > 0 && txtPasswordByod.Text.Trim().Length > 0); };
            txtPasswordByod.TextChanged += delegate { btnTestByod.Enabled = (txtUsernameByod.Text.Trim().Length > 0 && txtPasswordByod.Text.Trim().Length > 0); };
            txtUsernameInvestigator.TextChanged += delegate { btnTestInvestigator.Enabled = (txtUsernameInvestigator.Text.Trim().Length > 0 && txtPasswordInvestigator.Text.Trim().Length > 0); };
            txtPasswordInvestigator.TextChanged += delegate { btnTestInvestigator.Enabled = (txtUsernameInvestigator.Text.Trim().Length > 0 && txtPasswordInvestigator.Text.Trim().Length > 0); };
            txtUsernameImager.TextChanged += delegate { btnTestImager.Enabled = (txtUsernameImager.Text.Trim().Length > 0 && txtPasswordImager.Text.Trim().Length > 0); };
            txtPasswordImager.TextChanged += delegate { btnTestImager.Enabled = (txtUsernameImager.Text.Trim().Length > 0 && txtPasswordImager.Text.Trim().Length > 0); };
            // test settings and notify
            btnTestDongle.Click += delegate {
                // The untrimmed text is passed, so any surrounding spaces go to TestSettings as
                // typed.
                TestSettings(btnTestDongle, new Forensics { Username = txtUsernameDongle.Text, Password = txtPasswordDongle.Text });
            };
            btnTestByod.Click += delegate {
                TestSettings(btnTestByod, new Byod { Username = txtUsernameByod.Text, Password = txtPasswordByod.Text });
            };
            btnTestInvestigator.Click += delegate {
                TestSettings(btnTestInvestigator, new Investigator { Username = txtUsernameInvestigator.Text, Password = txtPasswordInvestigator.Text });
            };
            btnTestImager.Click += delegate {
                TestSettings(btnTestImager, new Imager { Username = txtUsernameImager.Text, Password = txtPasswordImager.Text });
            };
            // Setting Text here fires the TextChanged handlers wired above, so the Test button is
            // enabled for any pair that arrives already complete.
            this.Shown += delegate {
                // transfer the values into the control fields
                txtUsernameDongle.Text = this.DongleUsername;
                txtPasswordDongle.Text = this.DonglePassword;
                txtUsernameByod.Text = this.ByodUsername;
                txtPasswordByod.Text = this.ByodPassword;
                txtUsernameInvestigator.Text = this.InvestigatorUsername;
                txtPasswordInvestigator.Text = this.InvestigatorPassword;
                txtUsernameImager.Text = this.ImagerUsername;
                txtPasswordImager.Text = this.ImagerPassword;
            };
            // Runs on every close, whether by OK or the window's close box, so edits are always
            // copied back. Usernames are trimmed; passwords are kept as typed, as the Test buttons
            // send them.
            this.Closing += delegate {
                // update the credentials here
                this.DongleUsername = txtUsernameDongle.Text.Trim();
                this.DonglePassword = txtPasswordDongle.Text;
                this.ByodUsername = txtUsernameByod.Text.Trim();
                this.ByodPassword = txtPasswordByod.Text;
                this.InvestigatorUsername = txtUsernameInvestigator.Text.Trim();
                this.InvestigatorPassword = txtPasswordInvestigator.Text;
                this.ImagerUsername = txtUsernameImager.Text.Trim();
                this.ImagerPassword = txtPasswordImager.Text;
            };
            // OK only closes the form; the values are copied back by the Closing handler, and no
            // DialogResult is set.
            btnOK.Click += delegate { this.Close(); };
        }
        /// <summary>
        /// Disables the clicked button and shows a wait cursor around a synchronous call, so the
        /// form is unresponsive until GetVersions returns or throws. Any exception counts as a
        /// failure and its message is shown; a call that completes counts as valid credentials.
        /// </summary>
        private void TestSettings(SimpleButton btn, IWebData d) {
            btn.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XWProgram xw = new XWProgram(d, Proxy, "");
            try {
                xw.GetVersions("");
                XtraMessageBox.Show("Username and password validated", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception e) {
                XtraMessageBox.Show("An error happened!\r\n\r\nError message: " + e.Message, "Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after both outcomes, because the catch takes every exception type.
            btn.Enabled = true;
            this.Cursor = Cursors.Default;
        }
    }
}
