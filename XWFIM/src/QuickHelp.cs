using DevExpress.XtraEditors;

namespace XWFIM {
    /// <summary>
    /// A short guide shown beside the main window.
    /// </summary>
    public partial class QuickHelp : XtraForm {
        public QuickHelp() {
            InitializeComponent();
        }
    }
}
