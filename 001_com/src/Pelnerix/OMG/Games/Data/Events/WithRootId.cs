/*
 * Read-only root id integer exposed by implementing types.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
    public interface WithRootId
    {
        int RootId { get; }
    }
}
