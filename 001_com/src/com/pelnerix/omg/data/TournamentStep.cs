
/*
 * Lists tournament steps numbered 1 to 3: subscription needed, ready to fight, result.
 */
namespace com.pelnerix.omg.data
{
    public enum TournamentStep
    {
        [EditionName("SubscriptionNeeded")]
        SubscriptionNeeded = 1,

        [EditionName("ReadyToFight")]
        ReadyToFight = 2,

        [EditionName("TournamentResult")]
        TournamentResult = 3,
    }
}
