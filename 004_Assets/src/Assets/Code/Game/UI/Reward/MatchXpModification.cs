/*
 * Turns a server XP report into the amounts shown after a match. Each XP amount except the winning
 * streak bonus is scaled by the report's ratio and truncated to an int, and the three destruction
 * counts are copied unchanged. TotalXp is the sum of the already truncated parts.
 */
using static Pelnerix.OMG.Player.PlayerPublicProtocol;

namespace Assets.Code.Game.UI.Reward
{
    public class MatchXpModification
    {
        public readonly int MatchResultXp;
        public readonly int OwnDofusDestroyedXp;
        public readonly int DofusDestroyedXp;
        public readonly int FakeDofusDestroyedXp;
        public readonly int NewRankBonusXp;
        public readonly int WinningStreakBonusXP;
        public readonly int TotalXp;

        public readonly int OwnDofusDestroyed;
        public readonly int DofusDestroyed;
        public readonly int FakeDofusDestroyed;

        public MatchXpModification(XpModification modification)
        {
            // The int cast drops any fraction, so each part is rounded toward zero on its own: 15
            // XP at ratio 1.5 gives 22.5 and is stored as 22.
            MatchResultXp = (int)(modification.MatchResultXp * modification.Ratio);
            OwnDofusDestroyedXp = (int)(modification.OwnDofusDestroyedXp * modification.Ratio);
            DofusDestroyedXp = (int)(modification.DofusDestroyedXp * modification.Ratio);
            FakeDofusDestroyedXp = (int)(modification.FakeDofusDestroyedXp * modification.Ratio);
            NewRankBonusXp = (int)(modification.NewRankBonusXp * modification.Ratio);
            // The streak bonus is taken from WinningStreak as it is and is not multiplied by
            // Ratio.
            WinningStreakBonusXP = modification.WinningStreak;

            OwnDofusDestroyed = modification.OwnDofusDestroyed;
            DofusDestroyed = modification.DofusDestroyed;
            FakeDofusDestroyed = modification.FakeDofusDestroyed;

            // The total adds the truncated parts, so it can fall below the scaled sum. Two parts
            // of 22.5 each give 44, not 45.
            TotalXp = MatchResultXp + OwnDofusDestroyedXp + DofusDestroyedXp + FakeDofusDestroyedXp + WinningStreakBonusXP + NewRankBonusXp;
        }
    }
}
