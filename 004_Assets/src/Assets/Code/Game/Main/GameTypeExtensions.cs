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

        /// <summary>
        /// The fight that unlocks the god's preconstructed deck; a god without one is an error.
        /// </summary>
        public static GameType UnlockGameType(this com.pelnerix.omg.data.God god)
        {
            switch (god)
            {
                case com.pelnerix.omg.data.God.Ecaflip: return GameType.UNLOCK_ECAFLIP;
                case com.pelnerix.omg.data.God.Eniripsa: return GameType.UNLOCK_ENIRIPSA;
                case com.pelnerix.omg.data.God.Sacrieur: return GameType.UNLOCK_SACRIER;
                case com.pelnerix.omg.data.God.Xelor: return GameType.UNLOCK_XELOR;
                case com.pelnerix.omg.data.God.Sram: return GameType.UNLOCK_SRAM;
                case com.pelnerix.omg.data.God.Sadida: return GameType.UNLOCK_SADIDA;
                case com.pelnerix.omg.data.God.Cra: return GameType.UNLOCK_CRA;
                case com.pelnerix.omg.data.God.Enutrof: return GameType.UNLOCK_ENUTROF;
                default: throw new System.ArgumentOutOfRangeException("god", god, "no unlock fight for this god");
            }
        }

        public static bool IsHiddenIA(this GameType gameType)
        {
            return gameType == GameType.RANDOM_RANKED_VS_HIDDEN_AI || gameType == GameType.RANDOM_UNRANKED_VS_HIDDEN_AI;
        }
    }
}
