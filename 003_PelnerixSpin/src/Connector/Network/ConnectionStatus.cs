/*
 * Three connection states, plus the delegate that reports a change between them.
 */
namespace Pelnerix.Spin.Connector.Network
{
    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        Connected
    }

    public delegate void ConnectionHandler(ConnectionStatus status);
}
