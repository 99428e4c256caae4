/*
 * Names the two byte orders a multi-byte integer can be read in.
 */
namespace Pelnerix.Spin.Connector.Network
{
    enum ByteOrder
    {
        BigEndian,
        LittleEndian
    }
}
