/*
 * Looks up the critical-error strings by name in this class's embedded resources on each read;
 * GetString yields null if a name is absent.
 */
using System.Resources;

namespace GalroNix.WeImageResizer.Startup.Properties
{
    internal static class StartupResources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(StartupResources));

        internal static string CriticalError
        {
            get { return resourceManager.GetString("CriticalError"); }
        }

        /// <summary>
        /// Holds {0} for the exception's message.
        /// </summary>
        internal static string CriticalErrorMessage
        {
            get { return resourceManager.GetString("CriticalErrorMessage"); }
        }
    }
}
