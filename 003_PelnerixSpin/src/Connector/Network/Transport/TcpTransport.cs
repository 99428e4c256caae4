using System;
using System.IO;
using System.Net.Sockets;
using Pelnerix.Spin.Connector.Network.Channel;

namespace Pelnerix.Spin.Connector.Network.Transport
{
    /// <summary>
    /// The implementation of ITransport based on TCP.
    /// </summary>
    internal class TcpTransport : ChannelBase, ITransport
    {
        private readonly TcpClient client;
        private readonly NetworkSettings settings;
        private Stream netStream;
        private ConnectionStatus status;

        private readonly byte[] readBuffer;

        /// <summary>
        /// Builds a new TcpTransport given the settings.
        ///
        /// The family of address will be IPv4. To use IPv6, use {@link #TcpTransport(NetworkSettings, AddressFamily}.
        /// </summary>
        /// <param name="settings">with which to configure the transport.</param>
        public TcpTransport(NetworkSettings settings)
            : this(settings, AddressFamily.InterNetwork)
        {
        }
    	/// <summary>
        /// Builds a new TcpTransport given the settings.
        /// </summary>
        /// <param name="settings">with which to configure the transport.</param>
        /// <param name="addressFamily">for the address which will be used for connection</param>
        public TcpTransport(NetworkSettings settings, AddressFamily addressFamily)
        {
            this.settings = settings;
            // NoDelay turns off Nagle's algorithm, so small frames go out at once instead of being
            // held back to be combined. The int casts stay in range because NetworkSettings caps
            // both sizes at int.MaxValue.
            client = new TcpClient(addressFamily)
                     {
                         NoDelay = true,
                         SendBufferSize = (int) this.settings.SendBufferSize,
                         ReceiveBufferSize = (int) this.settings.ReceiveBufferSize
                     };
            // Each read takes at most ReceiveBufferSize bytes. A larger frame arrives over several
            // reads and must be rejoined above, for example by LengthFieldFrame.
            readBuffer = new byte[settings.ReceiveBufferSize];
        }

        /// <summary>
        /// True only once ConnectCallback has stored the stream, and false again after
        /// PerformDisconnect clears it.
        /// </summary>
        public bool Connected { get { return client.Connected && netStream != null; } }

        public NetworkSettings Settings { get { return settings; } }

        private void SetState(ConnectionStatus value)
        {
            // A transition to the current state raises no event, so calling Disconnect twice
            // notifies subscribers only once.
            if (value == status)
                return;
            status = value;
            ConnectionStateChanged(status);
        }

        public override ConnectionStatus State { get { return status; } }

        private AsyncCallback SafeAsyncCallback(Action<IAsyncResult> connectCallback)
        {
            // Async callbacks run on I/O threads. Wrapping them routes their exceptions to OnError
            // instead of leaving them unhandled on that thread.
            return Safely(connectCallback).Invoke;
        }

        protected override void ErrorHandled(Exception e)
        {
            // An IOException wrapping a SocketException means the socket failed. The transport
            // then disconnects and reports the SocketException itself, so
            // TransportException.SocketError can read its code. Every error reaches subscribers as
            // a TransportException with an empty message.
            if (e is IOException && e.InnerException is SocketException) {
                e = e.InnerException;
                Disconnect();
            }
            base.ErrorHandled(new TransportException("", e));
        }

        protected override void PerformConnect()
        {
            // Only the Connected state is rejected here.
            if (State == ConnectionStatus.Connected)
                throw new InvalidOperationException("Already connected");
            // Connecting is raised before the attempt starts, so subscribers see it before any
            // Connected event.
            SetState(ConnectionStatus.Connecting);
            client.BeginConnect(settings.Hostname, settings.Port, SafeAsyncCallback(ConnectCallback), null);
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            // EndConnect throws when the attempt failed, and SafeAsyncCallback routes that
            // exception to OnError.
            client.EndConnect(ar);
            if (!client.Connected) return;
            if (netStream != null) {
                Disconnect();
                throw new InvalidOperationException("stream already existing");
            }
            netStream = client.GetStream();
            SetState(ConnectionStatus.Connected);
            // Starts the read loop, which reschedules itself from ReadCallback.
            BeginRead();
        }

        public void Dispose()
        {
            // client disconnect eagerly
            Disconnect();
        }

        protected override void PerformDisconnect()
        {
            // The state change is raised before the stream and socket close.
            SetState(ConnectionStatus.Disconnected);
            if (netStream != null) {
                // cleanup, close stream and socket
                netStream.Close();
                netStream = null;
            }
            // Close disposes the TcpClient, so this instance cannot connect again afterwards.
            client.Close();
        }

        private void BeginRead()
        {
            // A disconnect on another thread (a Connected subscriber's) may have closed the stream meanwhile.
            var stream = netStream;
            if (stream == null) return;
            try { stream.BeginRead(readBuffer, 0, readBuffer.Length, SafeAsyncCallback(ReadCallback), null); } catch (ObjectDisposedException) { }
        }

        private void ReadCallback(IAsyncResult result)
        {
            // A read still pending when this side disconnected ends quietly.
            var stream = netStream;
            if (stream == null) return;
            // get byte from stream
            int bytesRead;
            try { bytesRead = stream.EndRead(result); } catch (ObjectDisposedException) { return; }
            // 0 bytes means the peer closed the connection: report it and stop reading.
            if (bytesRead == 0) { Disconnect(); return; }
            var dataRead = new byte[bytesRead];
            // The bytes are copied because the next BeginRead reuses readBuffer.
            Buffer.BlockCopy(readBuffer, 0, dataRead, 0, bytesRead);
            // Wrapped on its own so an exception from a subscriber or decoder is reported without
            // skipping the BeginRead below.
            Safely<object>(DataReceived)(dataRead);
            //restart as soon as possible, unless a receiver disconnected meanwhile
            if (netStream != null) BeginRead();
        }

        /// <summary>
        /// Allows the user of the connection to send data to the peer, it will be sent asynchronously.
        /// </summary>
        /// <param name="data">to write as a byte[].</param>
        protected override void PerformWrite(object data)
        {
            if (!(data is byte[])) {
                throw new ArgumentException("Can't write a " + data.GetType() + ". Should be a byte[]");
            }
            if (!Connected) {
                throw new InvalidOperationException("Not connected");
            }
            var dataToWrite = data as byte[];
            // The length travels as AsyncState so WriteCallback can report how many bytes were
            // written.
            netStream.BeginWrite(dataToWrite, 0, dataToWrite.Length, SafeAsyncCallback(WriteCallback), dataToWrite.Length);
        }

        private void WriteCallback(IAsyncResult result)
        {
            int count = (int)result.AsyncState;
            netStream.EndWrite(result);
            WriteCompleted(count);
        }
    }

    /// <summary>
    /// Representing failures of the transport.
    /// </summary>
    public class TransportException : Exception
    {
        public TransportException()
        {
        }

        public TransportException(string message)
            : base(message)
        {
        }

        public TransportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Null unless the inner exception is a SocketException, whose SocketErrorCode it returns.
        /// </summary>
        public SocketError? SocketError {
            get
            {
                // avoid type inference because this code may run on a Unity client
                if (InnerException is SocketException) {
                    return ((SocketException)InnerException).SocketErrorCode;
                }
                return null;
            }
        }
    }
}
