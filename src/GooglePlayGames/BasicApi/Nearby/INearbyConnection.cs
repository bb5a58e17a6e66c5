namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Status codes of Nearby Connection initialization.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// We were able to initialize Nearby Connections on this device.
        /// </summary>
        Success = 0,

        /// <summary>
        /// This device cannot use Nearby Connections because the Google Play
        /// services app is installed or has been modified in such a way that
        /// it is no longer compatible.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// We were unable to initialize Nearby Connections for a reason other
        /// than a version mismatch.
        /// </summary>
        InternalError = 2,
    }

    /// <summary>
    /// Receives discovery events for remote endpoints.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Invoked by the platform when a new remote endpoint is discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">
        /// The endpoint that was found.
        /// </param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Invoked by the platform when a discovered endpoint is out of range
        /// or otherwise lost.
        /// </summary>
        /// <param name="lostEndpointId">
        /// Identifier of the endpoint that was discovered and is now lost.
        /// </param>
        void OnEndpointLost(string lostEndpointId);
    }

    /// <summary>
    /// Receives messages sent by a remote party.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Invoked by the platform when the local player receives a message
        /// from another player.
        /// </summary>
        /// <param name="remoteEndpointId">
        /// The identifier of the endpoint that has sent us this message.
        /// </param>
        /// <param name="data">
        /// The opaque data that was sent.
        /// </param>
        /// <param name="isReliableMessage">
        /// If <c>true</c>, the message was delivered reliably.
        /// </param>
        void OnMessageReceived(string remoteEndpointId,
            byte[] data, bool isReliableMessage);

        /// <summary>
        /// Invoked by the platform when the remote party has disconnected
        /// from us and is no longer able to communicate with us. This will
        /// also be called in the case that we disconnect them.
        /// </summary>
        /// <param name="remoteEndpointId">
        /// The identifier of the endpoint that disconnected.
        /// </param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
