namespace GooglePlayGames.BasicApi.SavedGame
{
/// <summary>
/// Passed to a ConflictCallback so it can choose one save.
/// </summary>
public interface IConflictResolver
{
    /// <summary>
    /// Selects which saved game to use, ignoring the other.
    /// </summary>
    /// <param name="chosenMetadata">The metadata for the selected saved game.</param>
    void ChooseMetadata(ISavedGameMetadata chosenMetadata);
}
}
