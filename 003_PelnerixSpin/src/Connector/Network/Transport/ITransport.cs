/*
 * Internal channel that also exposes its network settings and is disposable.
 */
using Pelnerix.Spin.Connector.Network.Channel;
using System;

namespace Pelnerix.Spin.Connector.Network.Transport
{
    internal interface ITransport : IChannel, IDisposable
    {
        NetworkSettings Settings { get; }
    }
}
