namespace AppContextKey
{
    /// <summary>
    /// Key type that gives this application its own AppContextCommonGeneric Default.
    /// </summary>
    internal class AppContextKey
    {
    }
}
