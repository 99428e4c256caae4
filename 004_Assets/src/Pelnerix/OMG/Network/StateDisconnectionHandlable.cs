/*
 * Implemented by states that choose a DisconnectionStrategy and are told when a session was
 * created successfully.
 */
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.ProxyProtocol;

namespace Pelnerix.OMG.Network
{
    public interface StateDisconnectionHandlable
    {
        DisconnectionStrategy GetReconnectionStrategy();

        void OnSessionSuccessfullyCreated(SessionCreationResult message);
    }
}
