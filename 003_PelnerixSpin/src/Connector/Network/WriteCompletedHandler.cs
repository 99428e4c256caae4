/*
 * Callback type raised when a write completes, carrying an integer count.
 */
namespace Pelnerix.Spin.Connector.Network
{
    public delegate void WriteCompletedHandler(int count);
}
