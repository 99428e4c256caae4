/*
 * Wraps one quest entry from the server's quest update together with the Quest asset it refers to.
 * Progress, state and the seen flag are read live from the server entry. Type, hidden flag, tags
 * and rewards come from the quest's data, which the private Data property loads on first use. Both
 * fields are readonly, so a later report needs a new object.
 */
using System;
using System.Linq;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;

namespace Assets.Code.Game.Quests
{
    /// <summary>
    /// A quest of the player as the server last reported it, joined to the quest's own data.
    /// </summary>
    public class PlayerQuest
    {
        private readonly UpdatePlayerQuestEvent.Types.QuestInfo m_info;
        private readonly Quest m_quest;

        public PlayerQuest(UpdatePlayerQuestEvent.Types.QuestInfo info, Quest quest)
        {
            m_info = info;
            m_quest = quest;
            LastUpdate = DateTime.UtcNow;
        }

        public QuestId Uuid
        {
            get { return m_info.QuestId; }
        }

        public Quest Quest
        {
            get { return m_quest; }
        }

        public QuestType QuestType
        {
            get { return Data.Type; }
        }

        public QuestStatus QuestState
        {
            get
            {
                // Only DONE and REWARDED map to their own status; every other server state reads
                // as Started.
                switch (m_info.State)
                {
                    case UpdatePlayerQuestEvent.Types.QuestState.DONE:
                        return QuestStatus.Succeed;
                    case UpdatePlayerQuestEvent.Types.QuestState.REWARDED:
                        return QuestStatus.Rewarded;
                    default:
                        return QuestStatus.Started;
                }
            }
        }

        public int CurrentValue
        {
            get { return m_info.Value; }
        }

        public bool Seen
        {
            get { return m_info.Seen; }
        }

        /// <summary>
        /// When the server's report arrived; quests are listed in that order.
        /// </summary>
        public DateTime LastUpdate { get; private set; }

        public bool IsHidden()
        {
            return Data.Hidden;
        }

        public bool HasQuestTag(QuestTag tag)
        {
            // A quest whose data has no tag list has no tag, rather than failing.
            return Data.Tags != null && Data.Tags.Contains(tag);
        }

        /// <summary>
        /// The first reward the quest gives, null for a quest without reward.
        /// </summary>
        public AbstractRewardItemData FirstReward()
        {
            return Data.Rewards == null ? null : Data.Rewards.FirstOrDefault();
        }

        public override string ToString()
        {
            // For example, a quest whose id value is 12 and whose state is DONE prints 12:Succeed.
            return Uuid.Value + ":" + QuestState;
        }

        private QuestData Data
        {
            get
            {
                // Loads the asset's data on first access, and later reads reuse it. Every
                // data-based member goes through here, so none of them needs its own load check.
                if (m_quest.Data == null)
                    m_quest.LoadData();
                return m_quest.Data;
            }
        }
    }
}
