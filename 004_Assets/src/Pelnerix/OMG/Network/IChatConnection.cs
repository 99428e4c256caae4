namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// The chat's connection: a plain IConnection, named apart so the chat finds its own.
    /// </summary>
    public interface IChatConnection : IConnection
    {
    }
}
