/*
 * A form filled by one list box; assigning ContextImages stores the list and shows its items in
 * order, replacing earlier entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MainWindow
{
    public class MainWindow : Form
    {
        private readonly ListBox imageList = new ListBox { Dock = DockStyle.Fill };
        private List<string> contextImages;

        public MainWindow()
        {
            Controls.Add(imageList);
        }

        /// <summary>
        /// The images the application was started with, shown in the list.
        /// </summary>
        public List<string> ContextImages
        {
            get { return contextImages; }
            set
            {
                // The box holds its own entries, so later edits to the list don't show until it is
                // reassigned.
                contextImages = value;
                imageList.Items.Clear();
                imageList.Items.AddRange(value.ToArray());
            }
        }
    }
}
