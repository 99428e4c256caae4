using System;

namespace Pelnerix.Spin.Connector.Network.Channel
{
    /// <summary>
    /// An implementation of IChannel allowing to register and unregister the event handlers.
    /// </summary>
    public abstract class ChannelBase : IChannel
    {
        /// <summary>
        /// These fields change only under lock(this) in the event accessors. The raising methods
        /// read them without locking.
        /// </summary>
        private ConnectionHandler connectionHandler;
        private WriteCompletedHandler writeCompletedHandler;
        private DataReceivedHandler dataReceivedHandler;
        private ErrorHandler errorHandler;

        /// <summary>
        /// Allows the inheriting class to change the behavior of writing some data.
        /// </summary>
        /// <param name="data">what to write.</param>
        protected abstract void PerformWrite(object data);

        /// <summary>
        /// Allows the inheriting class to change the behavior of connecting.
        /// </summary>
        protected abstract void PerformConnect();

        /// <summary>
        /// Allows the inheriting class to change the behavior of disconnecting.
        /// </summary>
        protected abstract void PerformDisconnect();

        public void Write(object data)
        {
            // Non-fatal exceptions from the Perform methods are reported through OnError instead
            // of being thrown to the caller.
            Safely(() => PerformWrite(data));
        }

        public abstract ConnectionStatus State { get; }

        public void Connect()
        {
            Safely(PerformConnect);
        }

        public void Disconnect()
        {
            Safely(PerformDisconnect);
        }

        public event ConnectionHandler OnConnectionStateChange
        {
            add
            {
                lock (this)
                {
                    connectionHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    connectionHandler -= value;
                }
            }
        }

        public event WriteCompletedHandler OnWriteComplete
        {
            add
            {
                lock (this)
                {
                    writeCompletedHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    writeCompletedHandler -= value;
                }
            }
        }

        public event DataReceivedHandler OnDataReceived
        {
            add
            {
                lock (this)
                {
                    dataReceivedHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    dataReceivedHandler -= value;
                }
            }
        }

        public event ErrorHandler OnError
        {
            add
            {
                lock (this)
                {
                    errorHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    errorHandler -= value;
                }
            }
        }

        /// <summary>
        /// Calls the registered handler (OnConnectionStateChange).
        /// </summary>
        /// <param name="s">corresponding to the handler's argument.</param>
        protected virtual void ConnectionStateChanged(ConnectionStatus s)
        {
            // Copying to a local means a handler removed on another thread between the null check
            // and the call cannot cause a NullReferenceException. A handler removed at that moment
            // may still be called once.
            var handler = connectionHandler;
            if (handler != null)
                handler(s);
        }

        /// <summary>
        /// Calls the registered handler (OnWriteComplete).
        /// </summary>
        /// <param name="count">corresponding to the handler's argument.</param>
        protected virtual void WriteCompleted(int count)
        {
            var handler = writeCompletedHandler;
            if (handler != null)
                handler(count);
        }

        /// <summary>
        /// Calls the registered handler (OnDataReceived).
        /// </summary>
        /// <param name="value">corresponding to the handler's argument.</param>
        protected virtual void DataReceived(object value)
        {
            var handler = dataReceivedHandler;
            if (handler != null)
                handler(value);
        }

        /// <summary>
        /// Calls the registered handler (OnError).
        /// </summary>
        /// <param name="exception">corresponding to the handler's argument.</param>
        protected virtual void ErrorHandled(Exception exception)
        {
            var handler = errorHandler;
            if (handler != null)
                handler(exception);
        }

        /// <summary>
        /// Wraps a one-argument callback so it runs later under the same error routing. Event
        /// forwarding and async callbacks use this.
        /// </summary>
        internal Action<A> Safely<A>(Action<A> action)
        {
            return t => Safely(() => action(t));
        }

        internal void Safely(Action op)
        {
            try
            {
                op();
            }
            catch (Exception e)
            {
                // The listed fatal types are rethrown to the caller; every other exception goes to
                // ErrorHandled.
                if (IsFatal(e)) throw;
                // This call is outside the try, so an exception thrown by an OnError handler
                // escapes to the caller.
                ErrorHandled(e);
            }
        }

        private static bool IsFatal(Exception ex)
        {
            return ex is OutOfMemoryException || ex is NotImplementedException || ex is InvalidProgramException ||
                   ex is TypeLoadException || ex is TypeUnloadedException;
        }
    }
}
