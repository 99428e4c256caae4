using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Assets.Code.Core.Haapi.Cms;
using Assets.Code.Core.Haapi.model.Cms;
using Assets.Code.Core.Haapi.model.shop;
using Google.ProtocolBuffers;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector.Codec;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A Spin proxy on 127.0.0.1 (port 0) for one client: 4-byte big-endian length frames holding
    /// ClientToProxy / ProxyToClient envelopes, read and written with 003's codec.
    /// </summary>
    internal sealed class LoopbackSpinServer : IDisposable
    {
        private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly ICodec m_codec;
        private readonly Thread m_thread;
        private NetworkStream m_stream;

        public readonly BlockingCollection<Tuple<IMessageLite, string>> Received = new BlockingCollection<Tuple<IMessageLite, string>>();

        public LoopbackSpinServer(params Type[] protocolClasses)
        {
            m_codec = CodecFactory.ForProtocol(protocolClasses.Concat(new[] { typeof(ProxyProtocol) }));
            m_listener.Start();
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        /// <summary>The next message of type T the client sent (others are skipped), with its service.</summary>
        public Tuple<T, string> Expect<T>() where T : class, IMessageLite
        {
            Tuple<IMessageLite, string> next;
            while (Received.TryTake(out next, TimeSpan.FromSeconds(10)))
            {
                if (next.Item1 is T)
                    return Tuple.Create((T)next.Item1, next.Item2);
            }
            throw new TimeoutException("no " + typeof(T).Name);
        }

        public void Send(IMessageLite message)
        {
            var envelope = m_codec.Encode(message, null);
            var bytes = ProxyProtocol.ProxyToClient.CreateBuilder().SetMessageUuid(envelope.MessageUuid).SetData(envelope.Data).Build().ToByteArray();
            var length = new[] { (byte)(bytes.Length >> 24), (byte)(bytes.Length >> 16), (byte)(bytes.Length >> 8), (byte)bytes.Length };
            lock (this)
            {
                m_stream.Write(length, 0, 4);
                m_stream.Write(bytes, 0, bytes.Length);
            }
        }

        private void Serve()
        {
            try
            {
                var client = m_listener.AcceptTcpClient();
                m_stream = client.GetStream();
                while (true)
                {
                    var header = ReadFully(4);
                    var frame = ReadFully((header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]);
                    var envelope = ProxyProtocol.ClientToProxy.ParseFrom(frame);
                    var message = m_codec.Decode(ProxyProtocol.ProxyToClient.CreateBuilder()
                        .SetMessageUuid(envelope.MessageUuid).SetData(envelope.Data).Build());
                    Received.Add(Tuple.Create(message, envelope.HasServiceId ? envelope.ServiceId.Name : null));
                }
            }
            catch (Exception)
            {
                // closed
            }
        }

        private byte[] ReadFully(int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = m_stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            m_listener.Stop();
            if (m_stream != null)
                m_stream.Dispose();
        }
    }

    public class NetTests
    {
        /// <summary>Runs a coroutine to its end on this thread, nested coroutines included.</summary>
        private static void RunToEnd(IEnumerator routine, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            var stack = new System.Collections.Generic.Stack<IEnumerator>();
            stack.Push(routine);
            while (stack.Count > 0)
            {
                Assert.True(DateTime.UtcNow < end, "coroutine timed out");
                var top = stack.Peek();
                if (!top.MoveNext())
                {
                    stack.Pop();
                    continue;
                }
                var nested = top.Current as IEnumerator;
                if (nested != null)
                    stack.Push(nested);
                else
                    Thread.Sleep(5);
            }
        }

        /// <summary>Answers one HTTP request on 127.0.0.1 with the given status, headers and body.</summary>
        private static string ServeOnce(int status, string headers, string body, out Thread thread)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var request = new StringBuilder();
                    var buffer = new byte[4096];
                    while (!request.ToString().Contains("\r\n\r\n"))
                        request.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                    var content = Encoding.UTF8.GetBytes(body);
                    var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " X\r\nContent-Type: application/json\r\n" + headers +
                        "Content-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(content, 0, content.Length);
                }
                listener.Stop();
            }) { IsBackground = true };
            thread.Start();
            return "http://127.0.0.1:" + port + "/";
        }

        [Fact]
        public void HaapiItemsList_ParsesItemsAndTotal()
        {
            Thread server;
            var url = ServeOnce(200, "X-Total: 42\r\n", "[{\"id\":7,\"name\":\"Patch notes\",\"type\":\"CHANGELOG\"}]", out server);
            ItemResponse result = null;
            var request = new HaapiCmsItemsList(url, "SITE", "CHANGELOG", "en", 1, 10, r => result = r, e => { }, e => Assert.Fail("status error"));

            RunToEnd(request.Execute(), TimeSpan.FromSeconds(10));

            Assert.NotNull(result);
            Assert.Equal("CHANGELOG", result.key);
            Assert.Equal(42, result.total);
            Assert.Equal(7, result.items.Single().id);
        }

        [Fact]
        public void HaapiItemsList_ErrorBodyGoesToStatusError()
        {
            Thread server;
            var url = ServeOnce(500, "", "{\"status\":500,\"message\":\"CMS_NO_RESPONSE\"}", out server);
            HaapiShopStatusError error = null;
            var request = new HaapiCmsItemsList(url, "SITE", "NEWS", "en", 1, 10, r => Assert.Fail("success"), e => { }, e => error = e);

            RunToEnd(request.Execute(), TimeSpan.FromSeconds(10));

            Assert.NotNull(error);
            Assert.Equal(500, error.status);
            Assert.Equal(Pelnerix.Framework.i18n.i18nTextKey.CMS_NO_RESPONSE, error.message);
        }
    }
}
