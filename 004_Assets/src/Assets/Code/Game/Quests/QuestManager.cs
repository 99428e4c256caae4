/*
 * Keeps the client-side list of the player's quests, built from server quest updates matched
 * against the static quest dictionary, and answers queries about them. Initialize must supply the
 * dictionary before any lookup, refresh or progression call, since each of these reads it. Update
 * passes a refresh to WhenDataLoaded. The refresh either replaces or merges the stored entries,
 * then raises OnUpdateQuests with the stored daily-reset flag. Static helpers work out a quest's
 * target count and its game mode; for reward quests, the game mode recurses through the quests
 * they depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Quests;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using com.pelnerix.omg.data;
using UnityEngine;
using Assets.Code.Game.Datas.Quests;
using Assets.Code.Game.Quests;
using Assets.Code.Core;
using static Assets.Code.Core.ActionsDelaying;
using Assets.Code.Core.Extensions;

namespace Assets.Code.Game.Quests
{
    public class QuestManager
    {
        /// <summary>
        /// Player quests keyed by quest id; each update overwrites the entry for its id, so a quest
        /// is stored once at most.
        /// </summary>
        private readonly PlayerQuestStore m_playerQuests = new PlayerQuestStore();
        /// <summary>
        /// Last daily-reset flag received, handed to OnUpdateQuests listeners on every dispatch,
        /// including a bare DispatchOnUpdateQuests call.
        /// </summary>
        private bool m_dailyResetAvailable;
        private QuestDictionnary m_questDictionnary;
        public event Action<bool> OnUpdateQuests;

        #region Initialization
        public void Initialize(QuestDictionnary questDictionnary)
        {
            m_questDictionnary = questDictionnary;
        }
        #endregion

        #region Quest list
        public IEnumerable<Quest> GetQuests(Func<Quest, bool> predicate)
        {
            return m_questDictionnary.Where(predicate);
        }

        public Quest GetQuestData(QuestId guid)
        {
            return m_questDictionnary.GetQuest(guid);
        }

        public IEnumerable<PlayerQuest> GetPlayerQuests(QuestType type)
        {
            return GetPlayerQuests(q => q.QuestType == type);
        }

		public PlayerQuest[] GetSucceedPlayerQuests() {
			// Succeeded quests that have a first reward; those without one are left out.
			return GetPlayerQuests(q => q.QuestState == QuestStatus.Succeed && q.FirstReward() != null).ToArray();
		}

		public PlayerQuest[] GetNewPlayerQuests() {
			// Started quests the player has not seen yet, excluding hidden ones.
			return GetPlayerQuests(q => q.QuestState == QuestStatus.Started && !q.Seen && !q.IsHidden()).ToArray();
		}

        public IEnumerable<PlayerQuest> GetPlayerQuests(Func<PlayerQuest, bool> predicate)
        {
            // Results come oldest LastUpdate first; the query is lazy, so it reads the store when
            // enumerated, not when called.
            return m_playerQuests.Values
                .Where(predicate)
                .OrderBy(q => q.LastUpdate);
        }

        public void Update(IList<UpdatePlayerQuestEvent.Types.QuestInfo> questInfosList, bool forceListReset, bool dailyResetAvailable)
        {
            // The refresh is handed to WhenDataLoaded.Execute rather than run inline; the flag
            // arguments are passed in a different order than Update declares them.
            WhenDataLoaded.Execute(() => RefreshPlayerQuests(questInfosList, dailyResetAvailable, forceListReset));
        }

        private void RefreshPlayerQuests(IList<UpdatePlayerQuestEvent.Types.QuestInfo> quests, bool dailyResetAvailable, bool forceListReset)
        {
            // A forced reset drops quests absent from this update; otherwise the update is merged
            // into the existing entries.
            if (forceListReset)
            {
                m_playerQuests.Clear();
            }

            foreach (UpdatePlayerQuestEvent.Types.QuestInfo playerQuest in quests)
            {
                uint guid = playerQuest.QuestId;
                Quest questData = GetQuestData(guid);

                // Ids the quest dictionary doesn't know are logged and skipped, so the rest of the
                // batch still applies.
                if (questData == null)
                {
                    Debug.LogError("Cannot find quest " + guid);
                    continue;
                }

                m_playerQuests[guid] = new PlayerQuest(playerQuest, questData);
            }

            // Stored before dispatch so listeners, and later DispatchOnUpdateQuests calls, see the
            // new value.
            m_dailyResetAvailable = dailyResetAvailable;
            DispatchOnUpdateQuests();
        }

        public void DispatchOnUpdateQuests()
        {
            OnUpdateQuests.SafeInvoke(m_dailyResetAvailable);
        }

        public QuestProgression GetPlayerProgression(QuestId questId)
        {
            Quest quest = m_questDictionnary.GetQuest(questId);
            // An unknown quest yields a default QuestProgression with Current and Max at zero.
            if (quest == null)
            {
                Debug.LogError("No quest id = " + questId);
                return new QuestProgression();
            }

            PlayerQuest playerQuest = m_playerQuests.GetIfExists(questId, null);
            // A quest the player has no entry for counts as zero progress.
            int current = playerQuest == null ? 0 : playerQuest.CurrentValue;
            int max = GetMax(quest);
            return new QuestProgression(current, max);
        }

        public static int GetMax(Quest quest)
        {
            // Quests with a use-each-god condition count the gods passing ValidGod instead of the
            // trigger's count: with five gods besides None, four of them available to all users,
            // the max is 4.
            return quest.Data.Trigger.Conditions.OfType<UsingEachGodCondition>().Any() ? Enums.GetValues<God>().Count(ValidGod) : quest.Data.Trigger.Count;
        }

        private static bool ValidGod(God g)
        {
            // None, and gods without an asset, never count toward the max.
            if (g == God.None)
            {
                return false;
            }

            GodDataAsset asset = GameSingleton.Instance.GetGodData(g);
            if (asset == null)
            {
                Debug.LogError("god asset data not found for: " + g);
                return false;
            }

            if (asset.Data == null)
            {
                // Loads the asset's data lazily so Availability can be read.
                asset.LoadData();
            }

            return asset.Data.Availability == GodAvailability.AllUsers;
        }
        #endregion

        /// <summary>
        /// Exact set of game types that marks a PvP quest closed to friends; GetGameMode compares
        /// with SetEquals, so a quest listing only RANDOM_RANKED does not match.
        /// </summary>
        private static readonly GameType[] Pvp_FriendExcludedGameType = {GameType.RANDOM_RANKED, GameType.RANDOM_UNRANKED, GameType.FRIENDLY};

        /// <summary>
        /// Instance overload that resolves referenced quests through this manager's dictionary.
        /// </summary>
        public Quest.GameMode GetGameMode(Quest quest) => GetGameMode(quest, GetQuestData);

        /// <summary>
        /// This should be in Quest.GetGameMode but this needs access to the questdictionnary because some paths recursively look into other quests
        /// </summary>
        public static Quest.GameMode GetGameMode(Quest quest, Func<QuestId, Quest> questGetter)
        {
            // Checks run in order and the first match wins, so a dungeon room condition outranks
            // any game type condition.
            try
            {
                if (quest.Data == null)
                {
                    quest.LoadData();
                }

                QuestTrigger trigger = quest.Data.Trigger;
                List<AbstractCondition> conditions = trigger.Conditions;
                if (conditions.Exists(c => c is InDungeonRoomCondition))
                {
                    return Quest.GameMode.Dungeon;
                }

                // Game types from all game type conditions are pooled into one set, so repeats
                // across conditions don't matter.
                HashSet<GameType> gameTypes = new HashSet<GameType>(conditions.OfType<GameTypeCondition>().SelectMany(c => c.GameTypes).ToList());
                if (gameTypes.Contains(GameType.DUNGEON_ROOM)) // if the quest can be done in a dungeon room (craft mode): it's a craft quest 
                {
                    return Quest.GameMode.Dungeon;
                }

                if (gameTypes.SetEquals(Pvp_FriendExcludedGameType)) // if the quest has gametype condition with exactly these gametypes, it's a pvp quest that cannot be done with friends
                {
                    return Quest.GameMode.Pvp_FriendExcluded;
                }

                if (trigger is ReachSpecificPlayerLevelTrigger) // this trigger is always 'reach level X pvp'
                {
                    return Quest.GameMode.Pvp_FriendExcluded;
                }

                if (trigger is QuestCompleteQuestTrigger) // for reward quests, to know if this quest is a craft quest, we need to know the type of its dependent quests
                {
                    // Each quest this reward quest depends on is classified recursively; a missing
                    // one counts as Default.
                    HashSet<Quest.GameMode> stages = new HashSet<Quest.GameMode>(conditions.OfType<QuestCompleteCondition>().Select(c =>
                    {
                        Quest stage = questGetter.Invoke(c.QuestId);
                        return stage == null ? Quest.GameMode.Default : GetGameMode(stage, questGetter);
                    }));
                    // Only a unanimous result is kept: stages Dungeon and Dungeon give Dungeon,
                    // while Dungeon and Pvp_FriendExcluded fall through to Default.
                    if (stages.Count == 1)
                    {
                        return stages.First();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception while loading or inspecting the quest is logged and the quest
                // falls back to Default.
                Debug.LogError(e);
            }

            return Quest.GameMode.Default;
        }
    }

    /// <summary>
    /// Progress toward a quest's target as returned by GetPlayerProgression; IsCompleted tests
    /// exact equality of Current and Max.
    /// </summary>
    public struct QuestProgression
    {
        public readonly int Current;

        public readonly int Max;

        public QuestProgression(int current, int max)
        {
            Current = current;
            Max = max;
        }

        public bool IsCompleted
        {
            get { return Current == Max; }
        }
    }
}
