/*
 * Callback type that hands over a failure as an exception.
 */
using System;
namespace Pelnerix.Spin.Connector.Network
{
    public delegate void ErrorHandler(Exception ex);
}
