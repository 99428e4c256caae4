/*
 * Read-only concerned fighter integer exposed by implementing types.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
    public interface WithConcernedFighter
    {
        int ConcernedFighter { get; }
    }
}
