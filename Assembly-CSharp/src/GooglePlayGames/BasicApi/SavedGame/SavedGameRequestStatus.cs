using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi.SavedGame
{
/// <summary>
/// Status analogous to the CommonStatusCodes in the com.google.android.gms.common package.
/// </summary>
public enum SavedGameRequestStatus
{
    /// <summary>The request was successful.</summary>
    Success = 1,

    /// <summary>The request took too long and has been timed out.</summary>
    TimeoutError = -1,

    /// <summary>Internal error.</summary>
    InternalError = -2,

    /// <summary>User is not authenticated</summary>
    AuthenticationError = -3,

    /// <summary>Bad Input</summary>
    BadInputError = -4
}
}
