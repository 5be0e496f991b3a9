/*
 * Edits proxy settings through public properties: the caller sets them before showing the dialog
 * and reads them afterwards. Shown copies them into the controls and Closing copies the controls
 * back, trimmed. Test builds a ProxyInfo from the current controls without touching the
 * properties.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using XWData;

namespace XWFIM {
    public partial class Proxy : XtraForm {
        public Proxy() {
            InitializeComponent();
        }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool RequiresAuth { get; set; }
        public int Port { get; set; }
        public string ProxyAddress { get; set; }
        public bool AutoDetect { get; set; }
        private void Proxy_Load(object sender, EventArgs e) {
            // Address, port and credentials apply only while auto-detect is off, the credentials
            // only when the proxy requires them.
            ckAutoDetect.CheckedChanged += delegate { UpdateEnabled(); };
            ckRequiresAuth.CheckedChanged += delegate { UpdateEnabled(); };
            this.Shown += delegate {
                // transfer the values into the control fields
                ckAutoDetect.Checked = this.AutoDetect;
                txtAddress.Text = this.ProxyAddress;
                // A port of 0 is shown as "0".
                txtPort.Text = this.Port.ToString();
                ckRequiresAuth.Checked = this.RequiresAuth;
                txtUsername.Text = this.Username;
                txtPassword.Text = this.Password;
                UpdateEnabled();
            };
            // Runs on every close, so edits are always copied back.
            this.Closing += delegate {
                this.AutoDetect = ckAutoDetect.Checked;
                this.ProxyAddress = txtAddress.Text.Trim();
                // A port that isn't a number becomes 0, since TryParse sets its output to 0 on
                // failure.
                int.TryParse(txtPort.Text.Trim(), out var port);
                this.Port = port;
                this.RequiresAuth = ckRequiresAuth.Checked;
                this.Username = txtUsername.Text.Trim();
                this.Password = txtPassword.Text.Trim();
            };
            btnTest.Click += delegate { TestSettings(); };
            btnOK.Click += delegate { this.Close(); };
        }
        private void UpdateEnabled() {
            txtAddress.Enabled = txtPort.Enabled = ckRequiresAuth.Enabled = btnTest.Enabled = !ckAutoDetect.Checked;
            txtUsername.Enabled = txtPassword.Enabled = !ckAutoDetect.Checked && ckRequiresAuth.Checked;
        }
        /// <summary>
        /// Any exception counts as a failed check, as in Credentials.
        /// </summary>
        private void TestSettings() {
            // The button is disabled and the wait cursor shown while the test blocks the form.
            btnTest.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try {
                // Reads the controls, not the properties, so unsaved edits are what gets tested.
                int.TryParse(txtPort.Text.Trim(), out var port);
                var auth = ckRequiresAuth.Checked;
                // Credentials are passed as null when authentication is unchecked, whatever the
                // text boxes hold.
                new ProxyInfo(txtAddress.Text.Trim(), port, auth ? txtUsername.Text.Trim() : null, auth ? txtPassword.Text.Trim() : null).Test();
                XtraMessageBox.Show("Proxy settings validated", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception e) {
                XtraMessageBox.Show("An error happened!\r\n\r\nError message: " + e.Message, "Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after success and failure alike, since both paths end in a message box.
            btnTest.Enabled = true;
            this.Cursor = Cursors.Default;
        }
    }
}
