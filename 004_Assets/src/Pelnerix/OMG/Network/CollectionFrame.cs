/*
 * Creates a message frame on a connection without registering any handlers of its own.
 */
namespace Pelnerix.OMG.Network
{
    public class CollectionFrame : MessageFrame
    {
        #region Constructors: public

        public CollectionFrame(IOmgConnection connection) : base(connection)
        {
            
        }

        #endregion
    }
}
