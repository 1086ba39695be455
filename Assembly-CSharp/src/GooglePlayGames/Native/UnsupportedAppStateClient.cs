/*
 * Stands in for the app-state client where app state is unsupported. The constructor keeps a
 * required message. LoadState and UpdateState ignore their arguments, throw
 * NotImplementedException carrying that message, and never call the listener.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.OurUtils;
using GooglePlayGames.BasicApi.Nearby;
using UnityEngine;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames.Native
{
    internal class UnsupportedAppStateClient : AppStateClient
    {
        /// <summary>
        /// This text becomes the message of every exception the two methods throw.
        /// </summary>
        readonly String mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            mMessage = Misc.CheckNotNull(message);
        }

        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            // Doesn't matter what we do, it's unsupported
            throw new NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }
    }
}
