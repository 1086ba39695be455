using GooglePlayGames.BasicApi.SavedGame;
using System.Linq;

namespace GooglePlayGames.BasicApi.SavedGame
{
/// <summary>
/// A description of where to read saved data from.
/// </summary>
public enum DataSource
{
    /// <summary>
    /// Read the cached data, or fetch over the network if no cache found.
    /// </summary>
    ReadCacheOrNetwork,

    /// <summary>
    /// Fetch data from the network only (recommended if you need to sync on
    /// load).
    /// </summary>
    ReadNetworkOnly
}

}
