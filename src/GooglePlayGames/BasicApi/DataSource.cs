/*
 * Chooses between cached-or-network and network-only reads; the cached option is zero and the
 * default.
 */
namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1,
    }
}
