namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where to get data from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// ReadCacheOrNetwork is 0, so it is the default source.
        /// </summary>
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
