/*
 * Loads the application icon, named "app", from the resources embedded under this class's name,
 * casting it to Icon on each read.
 */
using System.Drawing;
using System.Resources;

namespace GalroNix.WeImageResizer.Startup.Properties
{
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resources));

        internal static Icon app
        {
            get { return (Icon)resourceManager.GetObject("app"); }
        }
    }
}
