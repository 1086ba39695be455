/*
 * Internal contract for slot-based state: load a slot, or write bytes to a slot, each reporting
 * through a state-loaded listener.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.Native
{
    internal interface AppStateClient {
    void LoadState(int slot, GooglePlayGames.BasicApi.OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, GooglePlayGames.BasicApi.OnStateLoadedListener listener);

    
    }
}
