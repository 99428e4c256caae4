namespace GooglePlayGames.BasicApi.Nearby {
    // <summary> Listener for incoming messages. </summary>
    public interface IMessageListener {
        // <summary> A message was received from the given
        // endpoint. </summary>
        void
        OnMessageReceived(string remoteEndpointId,
                          byte[] data, bool isReliableMessage);

        // <summary> A remote endpoint has been disconnected.
        // </summary>
        void
        OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
