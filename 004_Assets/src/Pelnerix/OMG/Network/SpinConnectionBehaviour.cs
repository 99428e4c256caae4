/*
 * Two threads meet here. The connector's callbacks touch only m_fromNetwork, m_received and
 * m_connector, always under m_lock. Update, Send and the other members use the handlers, stash,
 * held list and state without taking the lock. Connect resets the queues and starts in
 * high-priority-only mode. It then wires the connector's events so that anything from a replaced
 * connector is dropped. Each Update runs the queued callbacks, hands on the messages that are due
 * and retries the stashed ones. While connected, it also pings and watches for inactivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Network;
using static Pelnerix.Spin.ProxyProtocol;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Base of the Spin connections (game server, chat). It builds a SpinConnector for the message
    /// types the subclass names, and hands everything the connector reports on its I/O threads to
    /// the main thread in Update: state changes, errors and received messages, which go to the
    /// handlers registered for their type. A message no handler wants yet is stashed until one
    /// registers. Until a session exists only high-priority messages go out; the others wait.
    /// </summary>
    public abstract class SpinConnectionBehaviour : MonoBehaviour, IConnection
    {
        private const string DEFAULT_SCHEME = "pelnerix-login-password";
        /// <summary>
        /// While connected, every 10 seconds brings a transport heartbeat and a Ping with the
        /// current time; the Pong's timestamp gives LastPingDuration.
        /// </summary>
        private static readonly TimeSpan PING_PERIOD = TimeSpan.FromSeconds(10);
        /// <summary>
        /// OnInactivity is raised once after 30 minutes without KeepAlive being set to true;
        /// setting it again re-arms the event.
        /// </summary>
        private static readonly TimeSpan INACTIVITY_DELAY = TimeSpan.FromMinutes(30);
        /// <summary>
        /// With 257 unhandled messages waiting, the oldest one is dropped.
        /// </summary>
        private const int MAX_STASHED = 256;

        public event ConnectionHandler OnConnectionStateChange;
        public event ErrorHandler OnError;
        public event Action<IMessageLite, ServiceId> OnSendMessage;
        public event Action OnInactivity;

        private readonly object m_lock = new object();
        private readonly Queue<Action> m_fromNetwork = new Queue<Action>();
        /// <summary>
        /// Each received message paired with the time it may be handed on (arrival plus Delay),
        /// kept in arrival order.
        /// </summary>
        private readonly List<KeyValuePair<DateTime, IMessageLite>> m_received = new List<KeyValuePair<DateTime, IMessageLite>>();
        private readonly List<IMessageLite> m_stash = new List<IMessageLite>();
        /// <summary>
        /// Messages sent while only high-priority ones may go out, with their service, written in
        /// sending order once the flag is cleared.
        /// </summary>
        private readonly List<KeyValuePair<IMessageLite, ServiceId>> m_held = new List<KeyValuePair<IMessageLite, ServiceId>>();
        private readonly MessageHandlerList m_handlers = new MessageHandlerList();

        private SpinConnector m_connector;
        private ConnectionStatus m_state = ConnectionStatus.Disconnected;
        private bool m_allowOnlyHighPriorityMessage;
        private bool m_logMessage;
        private DateTime m_lastActivity = DateTime.UtcNow;
        private DateTime m_nextPing = DateTime.UtcNow;
        private bool m_inactivityRaised;

        /// <summary>Every message type this connection can encode or decode.</summary>
        protected abstract IEnumerable<Type> ProtocolClasses { get; }

        /// <summary>Received types logged by name only, their content being large.</summary>
        protected abstract List<Type> MessageReceivedKnownAsBig { get; }

        /// <summary>Sent types logged by name only.</summary>
        protected abstract List<Type> MessageSentKnownAsBig { get; }

        /// <summary>Seconds added before a received message is handed on (debug).</summary>
        public float SimulatedLag { get; set; }

        /// <summary>Bytes per second a received message is held for, 0 for none (debug).</summary>
        public float SimulatedBandwidth { get; set; }

        public bool LogMessage
        {
            set { m_logMessage = value; }
        }

        public bool KeepAlive
        {
            set
            {
                // Setting false does nothing; only true counts as activity.
                if (!value)
                    return;
                m_lastActivity = DateTime.UtcNow;
                m_inactivityRaised = false;
            }
        }

        public ConnectionStatus ConnectionState
        {
            get { return m_state; }
        }

        public string Scheme
        {
            get { return DEFAULT_SCHEME; }
        }

        public string Hostname { get; private set; }

        public TimeSpan LastPingDuration { get; private set; }

        public bool AllowOnlyHighPriorityMessage
        {
            get { return m_allowOnlyHighPriorityMessage; }
            set
            {
                m_allowOnlyHighPriorityMessage = value;
                if (value)
                    return;
                // Held messages go straight to Write, past the priority check, in the order they
                // were sent.
                var held = m_held.ToList();
                m_held.Clear();
                foreach (var message in held)
                    Write(message.Key, message.Value);
            }
        }

        protected virtual void Awake()
        {
            // MinValue means no Pong has been answered yet.
            LastPingDuration = TimeSpan.MinValue;
        }

        protected virtual void OnDestroy()
        {
            Terminate();
        }

        /// <summary>
        /// Closes the connection and forgets what was waiting to be handed on or sent. The
        /// connection goes with its object, so its listeners are not told of that last change.
        /// </summary>
        protected virtual void Terminate()
        {
            // Cleared first, so the Disconnected state that Disconnect sets reaches no listener.
            OnConnectionStateChange = null;
            Disconnect();
            lock (m_lock)
            {
                m_fromNetwork.Clear();
                m_received.Clear();
            }
            m_stash.Clear();
            m_held.Clear();
        }

        public void Connect(UrlsConf.ServerData server)
        {
            // The old connector is disposed without a state change being raised. Any change it
            // still queues is ignored by SetState, because it is no longer m_connector.
            DisposeConnector();
            Hostname = server.Host;
            // A new connection holds back ordinary messages until AllowOnlyHighPriorityMessage is
            // set to false, which flushes m_held.
            m_allowOnlyHighPriorityMessage = true;
            m_held.Clear();
            m_stash.Clear();
            lock (m_lock)
            {
                m_received.Clear();
            }
            KeepAlive = true;

            var connector = SpinConnector.Create(server.ToSpin(), ProtocolClasses);
            // These callbacks run on the connector's threads. They are only queued here and run in
            // Update, each tagged with its connector so stale ones are dropped.
            connector.OnConnectionStateChange += status => FromNetwork(() => SetState(connector, status));
            connector.OnError += error => FromNetwork(() => RaiseError(connector, error));
            connector.OnDataReceived += data =>
            {
                var message = data as IMessageLite;
                // Heartbeats belong to the transport and never reach handlers or the stash.
                if (message == null || message is Heartbeat)
                    return;
                lock (m_lock)
                {
                    // A connector replaced since (reconnection) no longer delivers.
                    if (connector != m_connector)
                        return;
                    m_received.Add(new KeyValuePair<DateTime, IMessageLite>(DateTime.UtcNow.AddSeconds(Delay(message)), message));
                }
            };
            lock (m_lock)
            {
                // Published only after the callbacks are attached; data arriving before this is
                // dropped, since connector differs from m_connector.
                m_connector = connector;
            }
            connector.Connect();
        }

        public void Disconnect()
        {
            var connector = m_connector;
            if (connector == null)
                return;
            connector.Disconnect();
            DisposeConnector();
            // A null source skips the stale-connector check, so the change applies unless the
            // state already is Disconnected.
            SetState(null, ConnectionStatus.Disconnected);
        }

        public void Register(IMessageHandler handler)
        {
            m_handlers.Add(handler);
        }

        public void Unregister(IMessageHandler handler)
        {
            m_handlers.Remove(handler);
        }

        /// <summary>
        /// Drops the stashed messages (received with nobody to handle them yet) the predicate
        /// picks.
        /// </summary>
        public void RemoveStashedMessage(Predicate<IMessageLite> predicate)
        {
            m_stash.RemoveAll(predicate);
        }

        public void Send(IMessageLite message, ServiceId serviceId, bool isHighPriority = false)
        {
            // A held message is neither logged nor reported through OnSendMessage until Write runs
            // for it.
            if (m_allowOnlyHighPriorityMessage && !isHighPriority)
            {
                m_held.Add(new KeyValuePair<IMessageLite, ServiceId>(message, serviceId));
                return;
            }
            Write(message, serviceId);
        }

        protected virtual void Update()
        {
            Action[] actions;
            lock (m_lock)
            {
                // Copied and cleared under the lock, then run outside it, so the network threads
                // are not kept waiting while callbacks run.
                actions = m_fromNetwork.ToArray();
                m_fromNetwork.Clear();
            }
            foreach (var action in actions)
                action();

            var now = DateTime.UtcNow;
            List<IMessageLite> received;
            lock (m_lock)
            {
                // Messages stay in order: one still held by the simulated lag holds the later ones.
                var count = m_received.TakeWhile(m => m.Key <= now).Count();
                received = m_received.Take(count).Select(m => m.Value).ToList();
                m_received.RemoveRange(0, count);
            }

            if (m_stash.Count > 0)
            {
                // Stashed messages whose type now has a handler go before this frame's arrivals,
                // in their stashed order. They pass through Dispatch again, so they are logged a
                // second time.
                var stashed = m_stash.Where(HasHandler).ToList();
                m_stash.RemoveAll(stashed.Contains);
                received.InsertRange(0, stashed);
            }
            foreach (var message in received)
                Dispatch(message);

            // Pings and the inactivity check run only while Connected.
            if (m_state != ConnectionStatus.Connected)
                return;
            if (now >= m_nextPing)
            {
                m_nextPing = now + PING_PERIOD;
                m_connector.SendHeartbeat();
                // Sent as high priority so it goes out even while other traffic is held; the
                // timestamp is in UTC ticks, read back from the Pong in Dispatch.
                Send(Ping.CreateBuilder().SetTimestamp((ulong)now.Ticks).Build(), CoreSpinServices.ProxyService, true);
            }
            if (!m_inactivityRaised && now - m_lastActivity >= INACTIVITY_DELAY)
            {
                m_inactivityRaised = true;
                var onInactivity = OnInactivity;
                if (onInactivity != null)
                    onInactivity();
            }
        }

        private void Dispatch(IMessageLite message)
        {
            var pong = message as Pong;
            if (pong != null && pong.HasTimestamp)
                LastPingDuration = DateTime.UtcNow - new DateTime((long)pong.Timestamp, DateTimeKind.Utc);

            if (m_logMessage)
                Debug.Log("[" + GetType().Name + "] received " + Describe(message, MessageReceivedKnownAsBig));

            // Handlers are matched on the exact runtime type, so a handler for a base type does
            // not receive subclasses.
            var handlers = m_handlers.Where(h => h.MessageType == message.GetType()).ToList();
            if (handlers.Count == 0)
            {
                // Kept for a handler to come; the oldest go first when too many wait.
                m_stash.Add(message);
                if (m_stash.Count > MAX_STASHED)
                    m_stash.RemoveAt(0);
                return;
            }
            foreach (var handler in handlers)
                handler.Execute(message);
        }

        private bool HasHandler(IMessageLite message)
        {
            return m_handlers.Any(h => h.MessageType == message.GetType());
        }

        private void Write(IMessageLite message, ServiceId serviceId)
        {
            if (m_logMessage)
                Debug.Log("[" + GetType().Name + "] sent " + Describe(message, MessageSentKnownAsBig));
            // With no connector the message goes nowhere, yet it is still logged and reported to
            // OnSendMessage.
            if (m_connector != null)
                m_connector.Write(message, serviceId);
            var onSendMessage = OnSendMessage;
            if (onSendMessage != null)
                onSendMessage(message, serviceId);
        }

        private static string Describe(IMessageLite message, List<Type> knownAsBig)
        {
            return knownAsBig.Contains(message.GetType()) ? message.GetType().FullName : message.ToString();
        }

        private float Delay(IMessageLite message)
        {
            var delay = SimulatedLag;
            // With SimulatedLag 0.5 and SimulatedBandwidth 1000, a 5000-byte message waits 0.5 + 5
            // = 5.5 seconds.
            if (SimulatedBandwidth > 0)
                delay += message.SerializedSize / SimulatedBandwidth;
            return delay;
        }

        private void FromNetwork(Action action)
        {
            lock (m_lock)
            {
                m_fromNetwork.Enqueue(action);
            }
        }

        /// <summary>
        /// Changes coming from a connector that has since been replaced are ignored.
        /// </summary>
        private void SetState(SpinConnector from, ConnectionStatus status)
        {
            // Setting the current state again raises nothing.
            if ((from != null && from != m_connector) || status == m_state)
                return;
            m_state = status;
            if (status == ConnectionStatus.Connected)
                m_nextPing = DateTime.UtcNow + PING_PERIOD;
            var onChange = OnConnectionStateChange;
            if (onChange != null)
                onChange(status);
        }

        private void RaiseError(SpinConnector from, Exception error)
        {
            // Errors from a replaced connector are dropped, including after Disconnect, when
            // m_connector is null.
            if (from != m_connector)
                return;
            Debug.LogWarning("[" + GetType().Name + "] " + error);
            var onError = OnError;
            if (onError != null)
                onError(error);
        }

        private void DisposeConnector()
        {
            SpinConnector connector;
            lock (m_lock)
            {
                // Swapped under the lock, so the receive callback sees the change at once and
                // stops queuing.
                connector = m_connector;
                m_connector = null;
            }
            if (connector != null)
                connector.Dispose();
        }
    }
}
