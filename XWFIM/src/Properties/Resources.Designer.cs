namespace XWFIM.Properties
{
    /// <summary>
    /// The strings and files of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new System.Resources.ResourceManager("XWFIM.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// The tooltips.txt that Install writes into a new install folder.
        /// </summary>
        internal static string tooltips => ResourceManager.GetString("tooltips");

        /// <summary>
        /// The Notepad++ archive that Portable extracts.
        /// </summary>
        internal static byte[] npp => (byte[])ResourceManager.GetObject("npp");
    }
}
