/*
 * Holds the enabled quests keyed by QuestId. They are filled from an asset bundle or a quest
 * collection, then read by id, by offering reward, or by enumeration. Every loader ends in the
 * array overload, which loads each quest's data before indexing it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Quests
{
    public class QuestDictionnary : IEnumerable<Quest>
    {
        /// <summary>
        /// Only quests whose data loaded and is not disabled end up in this map.
        /// </summary>
        private readonly IDictionary<QuestId, Quest> m_questDatas = new Dictionary<QuestId, Quest>();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool InitializeQuest(string bundleName)
        {
            var bundle = AssetBundleManager.LoadAllAssetsImmediate<Quest>(bundleName);
            if (bundle == null)
            {
                return false;
            }
            return InitializeQuests(bundle);
        }

        /// <summary>
        /// Stops at the first quest whose data fails to load and returns false, but quests added
        /// before it stay in the map. Dictionary.Add throws when a second quest has the same Id,
        /// including across repeated calls.
        /// </summary>
        public bool InitializeQuests(Quest[] quests)
        {
            var nbQuest = quests.Length;
            for (var i = 0; i < nbQuest; i++)
            {
                var questData = quests[i];

                questData.LoadData();
                if (questData.Data == null)
                {
                    Debug.LogError("[Initialization] Failed to load quest data for quest named '" + questData.name + "'.");
                    return false;
                }
                if (questData.Data.Disabled)
                {
                    continue;
                }
                m_questDatas.Add(questData.Id, questData);

            }
            return true;
        }

        public bool InitializeQuests(IEnumerable<Quest> quests)
        {
            if (quests == null) { return false; }
            return InitializeQuests(quests.ToArray());
        }

        public Quest GetQuest(QuestId uuid)
        {
            return m_questDatas.GetIfExists(uuid);
        }

        public IEnumerator<Quest> GetEnumerator()
        {
            return m_questDatas.Values.GetEnumerator();
        }

        public Quest GetQuestDataForOffering(OfferingId id)
        {
            // Returns the first quest that has an OfferingRewardItemData reward for this offering,
            // or null when none matches. When several quests match, the dictionary's enumeration
            // order decides which one is returned.
            return m_questDatas.Values.FirstOrDefault(q => q.Data.Rewards.OfType<OfferingRewardItemData>().Any(r => r.OfferingId == id));
        }
    }
}
