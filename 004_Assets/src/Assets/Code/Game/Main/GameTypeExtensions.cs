using static Pelnerix.OMG.Games.Common;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// What a game type says about the opponent: played by the AI in the open (versus AI,
    /// tutorial steps, dungeon rooms, god unlock fights), or by an AI passed off as a player.
    /// </summary>
    public static class GameTypeExtensions
    {
        public static bool UseIA(this GameType gameType)
        {
            switch (gameType)
            {
                case GameType.VERSUS_IA:
                case GameType.TUTORIAL_STEP_1:
                case GameType.TUTORIAL_STEP_2:
                case GameType.TUTORIAL_STEP_3:
                case GameType.DUNGEON_ROOM:
                case GameType.UNLOCK_ECAFLIP:
                case GameType.UNLOCK_ENIRIPSA:
                case GameType.UNLOCK_SACRIER:
                case GameType.UNLOCK_XELOR:
                case GameType.UNLOCK_SRAM:
                case GameType.UNLOCK_SADIDA:
                case GameType.UNLOCK_CRA:
                case GameType.UNLOCK_ENUTROF:
                case GameType.IA_VS_IA:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsHiddenIA(this GameType gameType)
        {
            return gameType == GameType.RANDOM_RANKED_VS_HIDDEN_AI || gameType == GameType.RANDOM_UNRANKED_VS_HIDDEN_AI;
        }
    }
}
