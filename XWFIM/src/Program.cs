/*
 * Configures and registers the Exceptionless client, enables visual styles and compatible text
 * rendering, then runs the Main form on the STA thread.
 */
using System ;
using System.Windows.Forms ;
using Exceptionless;

namespace XWFIM
	{
	internal static class Program
		{
		/// <summary>
		///     The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main ( )
			{
			ExceptionlessClient.Default
			                   .Configuration.ApiKey = "YOUR_EXCEPTIONLESS_API_KEY" ;

			ExceptionlessClient.Default
			                   .Register ( true ) ;

			Application.EnableVisualStyles ();
			Application.SetCompatibleTextRenderingDefault ( false );
			Application.Run(new Main());
			}
		}
	}
