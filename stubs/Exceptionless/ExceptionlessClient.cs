// Stand-in for the Exceptionless client: nothing is reported to a server; Register shows the
// program's unhandled exceptions in a message box instead.
using System;
using System.Windows.Forms;

namespace Exceptionless
{
    public class ExceptionlessConfiguration
    {
        public string ApiKey { get; set; }
    }

    public class ExceptionlessClient
    {
        public static ExceptionlessClient Default { get; } = new ExceptionlessClient();
        public ExceptionlessConfiguration Configuration { get; } = new ExceptionlessConfiguration();

        /// <summary>
        /// Catches the unhandled exceptions of the UI thread and of the app domain.
        /// </summary>
        public void Register(bool showDialog)
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => Show(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Show(e.ExceptionObject as Exception);
        }

        private static void Show(Exception ex)
        {
            MessageBox.Show("An unhandled error happened:\r\n\r\n" + ex, "Error", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
    }
}
