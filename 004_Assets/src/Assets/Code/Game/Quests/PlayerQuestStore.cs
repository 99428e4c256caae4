/*
 * A dictionary of a player's quests keyed by quest id, with no added behaviour.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Quests
{
    public class PlayerQuestStore : Dictionary<QuestId, PlayerQuest>
    {
    }
}
