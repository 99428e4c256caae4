/*
 * Wraps a TCP socket for a Unity client. Open connects with a timeout and reports the outcome
 * through callbacks. Send queues outgoing bytes, and Update flushes that queue and then hands each
 * received chunk to SendDataCallback. Reading happens in ProcessSocket, called from Update when
 * MultiThread is false, or from a background thread that polls every 10 ms when it is true. In the
 * threaded case the received queue is locked, because the thread fills it while Update empties it.
 * Received bytes are delivered as raw chunks with no message framing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;

namespace Pelnerix.Transition
{
    /// <summary>
    /// Carries an error kind string, such as "ConnectionError.SOCKET_ERROR", and a readable message
    /// to ChannelErrorCallback.
    /// </summary>
    public class ConnectionErrorEvent
    {
        public ConnectionErrorEvent(string errorType, string message)
        {
            ErrorType = errorType;
            Message = message;
        }

        public string ErrorType
        {
            get;
            private set;
        }
        public string Message
        {
            get;
            private set;
        }

        public static ConnectionErrorEvent Event(string errorType, string message)
        {
            return new ConnectionErrorEvent(errorType, message);
        }
    }


    public class TcpConnection
    {
        /// <summary>
        /// Milliseconds that Open waits for BeginConnect before treating the attempt as a timeout.
        /// </summary>
        private const int CONNECTION_TIMEOUT = 2000;
        private Thread m_listenThread;
        private Socket m_socket;
        /// <summary>
        /// Chunks read from the socket, filled by ProcessSocket and drained by Update; the queue is
        /// locked only when MultiThread is set.
        /// </summary>
        private readonly Queue<byte[]> m_dataReceived = new Queue<byte[]>();
        /// <summary>
        /// Outgoing buffers queued by Send; nothing is written to the socket until Update runs.
        /// </summary>
        private readonly Queue<byte[]> m_dataToSend = new Queue<byte[]>();    

        /// <summary>
        /// Receives each incoming chunk from Update, on whatever thread calls Update.
        /// </summary>
        public Action<byte[]> SendDataCallback;
        public Action ChannelOpenedCallback;
        public Action<ConnectionErrorEvent> ChannelErrorCallback;
        public Action ChannelClosedCallback;

        /// <summary>
        /// Set this before Open: Open reads it to decide whether to start the polling thread, and
        /// Update reads it to decide whether to poll itself.
        /// </summary>
        public bool MultiThread;

        public TcpConnection()
        {
        }

        public bool Connected()
        {
            if (m_socket == null)
                return false;

            return m_socket.Connected;
        }

        /// <summary>
        /// Only enqueues the buffer; the bytes go out on a later Update while a socket exists.
        /// </summary>
        public void Send(byte[] msg)
        {
            m_dataToSend.Enqueue(msg);
        }

        public void Open(IPEndPoint ipEnd)
        {
            try
            {
                m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IAsyncResult result = m_socket.BeginConnect(ipEnd, null, null);
                // WaitOne blocks the calling thread for up to CONNECTION_TIMEOUT ms and returns
                // false on timeout. Connected is checked too, because an attempt can finish
                // without connecting.
                bool success = result.AsyncWaitHandle.WaitOne(CONNECTION_TIMEOUT);

                if (!success || !m_socket.Connected)
                {
                    m_socket.Close();
                    ChannelErrorCallback(ConnectionErrorEvent.Event("ConnectionError.CANT_CONNECT", "Connection timeout"));
                    return;
                }
                else
                {
                    if (ChannelOpenedCallback != null)
                        ChannelOpenedCallback();
                }
            }
            catch (SocketException e)
            {
                string message = string.Format("[TcpConnection] Socket exception (ErrorCode: {0}, NativeErrorCode: {1}, SocketErrorCode: {2}) : {3}", e.ErrorCode, e.NativeErrorCode, e.SocketErrorCode, e.Message);
                Debug.LogError(message);
                Console.WriteLine(message);
                if (ChannelErrorCallback != null)
                    ChannelErrorCallback(ConnectionErrorEvent.Event("ConnectionError.SOCKET_ERROR", e.Message));
            }

            // The polling thread is started only in multithreaded mode; otherwise Update does the
            // polling.
            if (MultiThread)
            {
                try
                {
                    m_listenThread = new Thread(T_ProcessSocket);
                    m_listenThread.Start();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Démarrage Thread" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs ProcessSocket every 10 ms until it returns false, then aborts its own thread. The
        /// empty catch swallows that abort and anything else thrown in the loop.
        /// </summary>
        private void T_ProcessSocket()
        {
            try
            {
                while (true)
                {
                    if (!ProcessSocket())
                        Thread.CurrentThread.Abort();

                    Thread.Sleep(10);
                }
            }
            catch (Exception) { }
        }

        private void DispatchError(string error, string message)
        {
            if (ChannelErrorCallback != null)
                ChannelErrorCallback(ConnectionErrorEvent.Event(error, message));
        }

        private bool ProcessSocket()
        {
            if (m_socket != null && m_socket.Connected)
            {
                // Poll with a 10 microsecond timeout is true for SelectRead when data is readable
                // or the connection has closed. With 0 bytes Available, that means the peer closed
                // the connection.
                if (m_socket.Poll(10, SelectMode.SelectRead) && (m_socket.Available == 0))
                {
                    DispatchError("ConnectionError.SOCKET_ERROR", "Disconnected from server");
                    // In threaded mode Close is called from the polling thread itself, which is
                    // why Close skips a thread equal to the current one.
                    Close();
                    return false;
                    // Detection d'une deconnexion
                }
                if (m_socket.Available > 0)
                {
                    UnityEngine.Debug.Log("Reading " + m_socket.Available + "B from socket");
                    // The buffer is sized to what is available at this moment, so one chunk may
                    // hold part of a message or several messages.
                    var dataRead = new byte[m_socket.Available];
                    try
                    {
                        m_socket.Receive(dataRead, 0, dataRead.Length, SocketFlags.None);
                    }
                    catch (SocketException e)
                    {
                        DispatchError("ConnectionError.ERROR_RECEIVING_MESSAGE", e.Message);
                    }
                    try
                    {
                        if (MultiThread)
                        {
                            // The lock is needed because, in this mode, Update dequeues on another
                            // thread.
                            lock (m_dataReceived)
                            {
                                m_dataReceived.Enqueue(dataRead);
                            }
                        }
                        else
                        {
                            m_dataReceived.Enqueue(dataRead);
                        }
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e.Message);
                        return false;
                    }
                }
            }
            return true;
        }

        public void Close()
        {
            // Close does not abort or join the thread when it runs on that same thread, since a
            // thread joining itself would never return.
            if (m_listenThread != null && m_listenThread != Thread.CurrentThread)
            {
                try
                {
                    m_listenThread.Abort();
                    m_listenThread.Join();
                }
                catch (Exception e)
                {
                    DispatchError("ConnectionError.THREAD_ERROR", e.Message);
                }
            }
            // Only a connected socket is closed here; if the socket is already null or
            // disconnected, ChannelClosedCallback is not fired.
            if (m_socket != null && m_socket.Connected)
            {
                try
                {
                    m_socket.Close();
                }
                catch (SocketException e)
                {
                    DispatchError("ConnectionError.SOCKET_ERROR", e.Message);
                }
                finally
                {
                    // If the socket still reports connected after Close, the last Win32 error code
                    // becomes the message and the socket is kept. Otherwise the socket is cleared
                    // and the closed callback fires.
                    if (m_socket.Connected)
                    {
                        DispatchError("ConnectionError.SOCKET_ERROR", Convert.ToString(Marshal.GetLastWin32Error()));
                    }
                    else
                    {
                        m_socket = null;
                        if (ChannelClosedCallback != null)
                            ChannelClosedCallback();
                    }
                }
            }
        }

        /// <summary>
        /// Passes received bytes on to SendDataCallback if one is set; Update calls it for each
        /// dequeued chunk.
        /// </summary>
        public void SendData(byte[] data)
        {
            if (SendDataCallback != null)
                SendDataCallback(data);
        }

        /// <summary>
        /// Call this regularly: it polls the socket in single-threaded mode, flushes all queued
        /// sends, then delivers received chunks.
        /// </summary>
        public void Update()
        {
            if (!MultiThread)
            {
                ProcessSocket();
            }

            byte[] data;
            while (m_dataToSend.Count > 0 && m_socket != null)
            {
                data = m_dataToSend.Dequeue();
                // This assumes the socket is open; the loop stops once Close has set m_socket to
                // null.
                int sent = m_socket.Send(data, 0, data.Length, SocketFlags.None);
                Console.Out.WriteLine("sending " + sent + " bytes");
            }

            // The count is taken once, so chunks added by the polling thread during this loop wait
            // for the next Update. For example, with 3 chunks queued, exactly 3 are delivered even
            // if a fourth arrives meanwhile.
            int receivedMsgCount = m_dataReceived.Count;
            for (int i = 0; i < receivedMsgCount; ++i)
            {
                if (MultiThread)
                {
                    lock (m_dataReceived)
                    {
                        data = m_dataReceived.Dequeue();
                    }
                }
                else
                {
                    data = m_dataReceived.Dequeue();
                }

                SendData(data);
            }
        }
    }
}
