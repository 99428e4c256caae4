/*
 * Read-only concerned fight object integer; KamaReceivedEvent implements it.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
    public interface WithConcernedFightObject
    {
        int ConcernedFightObject { get; }
    }
}
