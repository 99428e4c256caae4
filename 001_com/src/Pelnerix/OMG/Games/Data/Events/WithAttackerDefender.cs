/*
 * Exposes read-only attacker and defender integers to implementing types.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
    public interface WithAttackerDefender
    {
        int Attacker { get; }
        int Defender { get; }
    }
}
