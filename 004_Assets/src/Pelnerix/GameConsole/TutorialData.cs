namespace Pelnerix.GameConsole.Tutorial
{
    /// <summary>
    /// Tutorial names the admin console's "player/tuto-done" alias switches on.
    /// </summary>
    public static class TutorialData
    {
        /// <summary>
        /// The tutorial blocks the alias sets, numbered in the order it sets them. They are the
        /// console's own names: the server's blocks are com.pelnerix.omg.data.TutorialBlock, whose
        /// ids these numbers are not known to match, so the alias is only as good as its numbers.
        /// </summary>
        public enum BlockIds
        {
            FIRST_LOGIN,
            CRAFT_UNLOCKED,
            DISENCHANT_UNLOCKED,
            PRACTICE_MODE_UNLOCKED,
            BONUS_ELODIFF,
            BONUS_XP,
            BONUS_FRAG,
            BONUS_KAMA,
            BONUS_LEAGUE_POINT,
            BONUS_LOOT,
            YUBI_UNLOCKED,
            SLOT_MACHINE_UNLOCKED
        }
    }
}
