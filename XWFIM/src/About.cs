/*
 * Fills the about box on load with the program name and version, and wires the link and OK button.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace XWFIM {
    public partial class About : XtraForm {
        public About() {
            InitializeComponent();
        }
        private void About_Load(object sender, EventArgs e) {
            // The version shown is the assembly's product version.
            lblName.Text = "XWFIM - X-Ways Forensics Installation Manager v" + Application.ProductVersion;
            lnkXWays.Click += delegate { System.Diagnostics.Process.Start("http://www.x-ways.net"); };
            btnOK.Click += delegate { this.Close(); };
        }
    }
}
