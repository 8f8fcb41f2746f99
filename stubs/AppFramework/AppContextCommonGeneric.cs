// Stand-in for the maker's framework library: the application context, one per key type.
namespace GalroNix.AppFramework
{
    public abstract class AppContextCommonGeneric<TKey>
    {
        public static AppContextCommonGeneric<TKey> Default { get; private set; }

        protected AppContextCommonGeneric()
        {
            Default = this;
        }
    }
}
