/*
 * Adds no members; all its behavior comes from ApplicationSettingsBaseCommon.
 */
using GalroNix.Windows.Configuration;

namespace System.Configuration
{
    internal class ApplicationSettingsBase : ApplicationSettingsBaseCommon
    {
    }
}
