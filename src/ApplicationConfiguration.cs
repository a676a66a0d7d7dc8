/*
 * Prepares Windows Forms before any form exists: turns on visual styles and makes controls draw
 * text with GDI rather than GDI+.
 */
namespace GameGUI
{
    internal static class ApplicationConfiguration
    {
        /// <summary>
        ///  Initializes the application configuration.
        /// </summary>
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
