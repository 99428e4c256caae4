/*
 * Callback type for received data, which arrives as an untyped object.
 */
namespace Pelnerix.Spin.Connector.Network
{
    public delegate void DataReceivedHandler(object data);
}
