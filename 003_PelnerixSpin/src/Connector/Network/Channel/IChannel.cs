/*
 * Contract for a connection that callers open, write to and close, with events reporting state
 * changes, received data, errors and completed writes.
 */
namespace Pelnerix.Spin.Connector.Network.Channel
{
    public interface IChannel
    {
        ConnectionStatus State { get; }

        event ConnectionHandler OnConnectionStateChange;
        event DataReceivedHandler OnDataReceived;
        event ErrorHandler OnError;
        event WriteCompletedHandler OnWriteComplete;

        void Write(object data);
        void Connect();
        void Disconnect();
    }
}
