/*
 * A message handler that declares the message Type it accepts and executes on an untyped object
 * payload.
 */
using System;

using static Pelnerix.Spin.CommonMessages;


namespace Pelnerix.OMG.Network
{
    public interface IMessageHandler
    {
        Type MessageType { get; }
        void Execute(object data);
    }
}
