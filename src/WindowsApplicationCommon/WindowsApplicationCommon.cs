/*
 * One shared instance holds the action run before the message loop; it stays null, and is skipped,
 * until SetBeforeApplicationRunHandler stores one that turns on visual styles and GDI-based text
 * rendering.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplicationCommon
{
    internal class WindowsApplicationCommon
    {
        public static WindowsApplicationCommon Current { get; } = new WindowsApplicationCommon();

        /// <summary>
        /// Run by HostBase.PerformStartup before the main form is made.
        /// </summary>
        public Action BeforeApplicationRun { get; private set; }

        public void SetBeforeApplicationRunHandler()
        {
            BeforeApplicationRun = () =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
            };
        }
    }
}
