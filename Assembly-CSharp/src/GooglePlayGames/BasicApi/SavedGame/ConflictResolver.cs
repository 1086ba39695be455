/*
 * The conflict callback receives both saved-game versions' metadata and bytes, plus a resolver
 * used to pick one.
 */
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;

namespace GooglePlayGames.BasicApi.SavedGame
{
public delegate void ConflictCallback(IConflictResolver resolver,
                         ISavedGameMetadata original, byte[] originalData,
                         ISavedGameMetadata unmerged, byte[] unmergedData);
}
