using System;
using System.Collections.Generic;
using System.Xml;
using Pelnerix.Spin.Connector.Configuration;
using Pelnerix.Spin.Connector.Units;

namespace Pelnerix.Spin.Connector.Network
{
    /// <summary>
    /// Settings for the network related classes.
    /// </summary>
    public sealed class NetworkSettings
    {
        private const string DEFAULT_NODE_PATH = "/configuration/NetworkSettings";
        /// <summary>
        /// With an empty map every property takes its default: localhost, port 7748, a 5-second
        /// timeout, 8192-byte buffers and a 1048576-byte maximum frame.
        /// </summary>
        public NetworkSettings() : this(new Dictionary<string, string>(0)) { }

        public NetworkSettings(IDictionary<string, string> map)
        {
            Func<string, long> convertToBytes = s => (long) new ByteSizeConverter().ConvertFrom(s);
            // Settings are read in this order, and the first invalid value throws an
            // ArgumentException. An unparsable number throws from its parser instead.
            Hostname = map.GetOrDefault("hostname", "localhost", Validate.StringIsNotEmpty);
            // The range is inclusive, so both 0 and 65535 are accepted.
            Port = map.GetOrDefault("port", 7748, Validate.InRange(0, (int) ushort.MaxValue));
            // Not validated: any value the converter produces is kept.
            ConnectionTimeout = map.GetOrDefault("connection-timeout", TimeSpan.FromSeconds(5));
            // Byte sizes are stored as long but capped at int.MaxValue, because TcpTransport casts
            // them to int for the socket and the read buffer.
            SendBufferSize = map.GetOrDefault("send-buffer-size", 8192L, Validate.InRange(1L, int.MaxValue), convertToBytes);
            ReceiveBufferSize = map.GetOrDefault("receive-buffer-size", 8192L, Validate.InRange(1L, int.MaxValue), convertToBytes);
            MaximumFrameSize = map.GetOrDefault("maximum-frame-size", 1048576L, Validate.InRange(1L, int.MaxValue), convertToBytes);
        }

        /// <summary>
        /// The IP address of the SpiN proxy.
        /// </summary>
        public string Hostname { get; private set; }

        /// <summary>
        /// T he port number of the SpiN proxy.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Time allowed to connect to SpiN.
        /// </summary>
        public TimeSpan ConnectionTimeout { get; private set; }

        /// <summary>
        /// Internal send network buffer.
        /// </summary>
        public long SendBufferSize { get; private set; }

        /// <summary>
        /// Internal receive network buffer.
        /// </summary>
        public long ReceiveBufferSize { get; private set; }

        /// <summary>
        /// Maximum SpiN frame size.
        /// </summary>
        public long MaximumFrameSize { get; private set; }

        /// <summary>
        /// Builds a NetworkSettings from the <see cref="app.config"/> file reading the properties in the given xml node.
        /// </summary>
        /// <param name="xpath">
        /// the xpath value identifying the node containing <see cref="NetworkSettings"/>'s properties. 
        /// </param>
        /// <returns>a new insance.</returns>
        public static NetworkSettings FromAppConfig(string xpath = DEFAULT_NODE_PATH)
        {
            // "app.config" is a relative path, so XmlDocument.Load resolves it against the
            // process's current directory.
            return FromConfigFile("app.config", xpath);
        }

        /// <summary>
        /// Builds a NetworkSettings from the given .config file reading the properties in the given xml node.
        /// </summary>
        /// <param name="filename">the path to the file to load.</param>
        /// <param name="xpath">
        /// the xpath value identifying the node containing <see cref="NetworkSettings"/>'s properties. 
        /// </param>
        /// <returns>a new insance.</returns>
        public static NetworkSettings FromConfigFile(string filename, string xpath = DEFAULT_NODE_PATH)
        {
            var doc = new XmlDocument();
            doc.Load(filename);
            return FromXmlDocument(doc, xpath);
        }

        /// <summary>
        /// Builds a NetworkSettings from the raw xml string reading the properties in the given xml node.
        /// </summary>
        /// <param name="xml">the raw xml value.</param>
        /// <param name="xpath">
        /// the xpath value identifying the node containing <see cref="NetworkSettings"/>'s properties. 
        /// </param>
        /// <returns>a new insance.</returns>
        public static NetworkSettings FromRawXml(string xml, string xpath = DEFAULT_NODE_PATH)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return FromXmlDocument(doc, xpath);
        }

        private static NetworkSettings FromXmlDocument(XmlDocument doc, string xpath)
        {
            IDictionary<string, string> map;
            // A node that is found but has no attributes is not an error; it yields all the
            // defaults.
            if (!SettingsUtils.TryExtractProperties(doc, xpath, out map)) {
                throw new XmlException("The config file '" + doc.BaseURI + "' does not contain a node with path='" + xpath + "'");
            }
            return new NetworkSettings(map);
        }
    }
}
