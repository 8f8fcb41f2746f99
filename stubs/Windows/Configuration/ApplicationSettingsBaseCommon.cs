// Stand-in for the maker's framework library: the common base of application settings.
namespace GalroNix.Windows.Configuration
{
    public abstract class ApplicationSettingsBaseCommon : System.Configuration.ApplicationSettingsBase
    {
    }
}
