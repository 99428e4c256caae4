namespace GooglePlayGames.BasicApi.Nearby {
    // <summary> Listener for endpoint discovery. </summary>
    public interface IDiscoveryListener {
        // <summary>
        // A remote endpoint has been found with the specified
        // endpoint ID and service ID. To connect to the
        // endpoint, call
        // {@link INearbyConnectionClient#SendConnectionRequest}
        // with the endpoint ID.
        // </summary>
        void OnEndpointFound(
            EndpointDetails discoveredEndpoint);

        // <summary>
        // The endpoint with the given ID has been lost (i.e. is
        // no longer reachable).
        // </summary>
        void OnEndpointLost(string lostEndpointId);
    }
}
