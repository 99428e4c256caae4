/*
 * Satisfies IOmgConnection with no network: sending, connecting and registering do nothing, and
 * the fixed details return empty strings or zero. ConnectionState, AllowOnlyHighPriorityMessage
 * and the simulated lag and bandwidth keep whatever is assigned.
 */
using System;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Spin.Connector.Network;

/// <summary>
/// Connection of the debug simulators (history, graveyard): it reports the state it is given,
/// keeps no handlers and sends nothing.
/// </summary>
public class FakeConnection : IOmgConnection
{
    /// <summary>
    /// Empty add and remove store no delegate, so subscribing is harmless and these events never
    /// fire.
    /// </summary>
    public event ConnectionHandler OnConnectionStateChange { add { } remove { } }
    public event ErrorHandler OnError { add { } remove { } }
    public event Action<IMessageLite, ServiceId> OnSendMessage { add { } remove { } }
    public event Action OnInactivity { add { } remove { } }

    public bool LogMessage { set { } }
    public bool KeepAlive { set { } }
    /// <summary>
    /// Returns the last assigned state, or the enum's default before any assignment.
    /// </summary>
    public ConnectionStatus ConnectionState { get; set; }
    public string Scheme { get { return string.Empty; } }
    public string Hostname { get { return string.Empty; } }
    public bool AllowOnlyHighPriorityMessage { get; set; }
    public TimeSpan LastPingDuration { get { return TimeSpan.Zero; } }
    public float SimulatedLag { get; set; }
    public float SimulatedBandwidth { get; set; }

    public void Connect(UrlsConf.ServerData server) { }
    public void Disconnect() { }
    public void Register(IMessageHandler handler) { }
    public void Unregister(IMessageHandler handler) { }
    /// <summary>
    /// The message is dropped whatever its priority.
    /// </summary>
    public void Send(IMessageLite message, ServiceId serviceId, bool isHighPriority = false) { }
    public void ManualDisconnect() { }
    public void Close() { }
}
