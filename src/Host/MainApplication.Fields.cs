/*
 * Per-instance state: the image paths, an empty list at first, and the main window.
 */
using System.Collections.Generic;

namespace Host
{
    public partial class MainApplication
    {
        private List<string> contextImages = new List<string>();
        private MainWindow.MainWindow mainWindow;
    }
}
