using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi.SavedGame
{
/// <summary>
/// Enumeration of predefined conflict resolution strategies to be used with
/// conflict callbacks in opening saved games.
/// </summary>
public enum ConflictResolutionStrategy
{
    /// <summary>
    /// Use the saved game with the longest playtime.
    /// </summary>
    UseLongestPlaytime,

    /// <summary>
    /// Use the saved game that was supplied in the original
    /// OpenWithAutomaticConflictResolution call.
    /// </summary>
    UseOriginal,

    /// <summary>
    /// Use the most recently saved game (that may be returned by SelectSavedGames).
    /// </summary>
    UseUnmerged
}
}
