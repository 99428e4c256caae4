using System;

namespace Assets.Git.Kros3D.core.generic.Client.main.steam
{
    /// <summary>
    /// Steam's answer to a micro-transaction the player was asked to authorise in the Steam
    /// overlay. Only Steam raises it: where Steam is not running (the Steam stand-in), nothing is
    /// ever authorised.
    /// </summary>
    public class SteamMicrotransaction
    {
        public class MicroTxnAuthorisationResponse
        {
            public uint AppId;
            public ulong OrderId;
            public bool Authorized;
        }

        public event Action<MicroTxnAuthorisationResponse> OnMicroTxnAuthorisationResponse;

        /// <summary>
        /// Called by Steam's authorisation callback.
        /// </summary>
        protected void Authorisation(MicroTxnAuthorisationResponse response)
        {
            var handler = OnMicroTxnAuthorisationResponse;
            if (handler != null)
                handler(response);
        }
    }
}
