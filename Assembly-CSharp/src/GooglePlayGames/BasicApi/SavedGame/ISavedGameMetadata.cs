using System;
using System.Linq;

namespace GooglePlayGames.BasicApi.SavedGame
{
/// <summary>
/// Metadata about a saved game: the filename, description, last modified
/// time, cover picture url and whether the saved game is open.
/// </summary>
public interface ISavedGameMetadata
{
    /// <summary>
    /// Indicates whether the saved game metadata is "open" (meaning it can
    /// be used in calls like CommitUpdate and CommitUpdateAndClose). Metadata
    /// objects are open after a successful call to OpenWithAutomaticConflictResolution.
    /// </summary>
    /// <returns>Whether this instance is open.</returns>
    bool IsOpen { get; }

    /// <summary>The name for the saved game file.</summary>
    /// <returns>The filename.</returns>
    string Filename { get; }

    /// <summary>The optional description.</summary>
    /// <returns>The description of the saved game.</returns>
    string Description { get; }

    /// <summary>The url of the cover image.</summary>
    /// <remarks>This value may become invalid if the saved game state changes. An
    /// application should not persist this value.</remarks>
    /// <returns>The URI to the cover image.</returns>
    string CoverImageURL { get; }

    /// <summary>The total time played in this saved game.</summary>
    /// <returns>The total time played.</returns>
    TimeSpan TotalTimePlayed { get; }

    /// <summary>The time since the game was last modified. This is calculated from the server
    /// time.</summary>
    /// <returns>The last modified time.</returns>
    DateTime LastModifiedTimestamp { get; }
}
}
