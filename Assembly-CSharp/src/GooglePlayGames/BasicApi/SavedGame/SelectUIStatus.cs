using GooglePlayGames.BasicApi.SavedGame;
using System.Linq;

namespace GooglePlayGames.BasicApi.SavedGame
{
/// <summary>
/// Enumeration of possible statuses from the select UI call.
/// </summary>
public enum SelectUIStatus
{
    /// <summary>Saved game successfully selected. Call SavedGame.Load to open it.</summary>
    SavedGameSelected = 1,

    /// <summary>The user clicked on the dialog close button (X) or the Cancel button.</summary>
    UserClosedUI = 2,

    /// <summary>Internal error.</summary>
    InternalError = -1,

    /// <summary>The UI action timed out.</summary>
    TimeoutError = -2,

    /// <summary>User is not authenticated</summary>
    AuthenticationError= -3,

    /// <summary>Bad Input</summary>
    BadInputError = -4,

}
}
