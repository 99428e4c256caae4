// Stand-in server (not the game's server): the account's quests - shipped quests (the data bundle's quest
// files) with the account's progress - sent at login, marked as seen, their reward claimed, one reset a day,
// and moved on by a finished game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using Newtonsoft.Json;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Quests;
using QuestInfo = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo;
using QuestState = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState;
using UpdateReason = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason;

namespace StandInServer
{
    /// <summary>A quest the account holds: the shipped quest's id and the progress made.</summary>
    public sealed class AccountQuest
    {
        public uint Id { get; set; }
        public int Value { get; set; }
        public bool Seen { get; set; }
        public bool Rewarded { get; set; }
    }

    public sealed partial class Account
    {
        public List<AccountQuest> Quests { get; set; } = new List<AccountQuest>();
        /// <summary>The day of the last quest reset (one a day).</summary>
        public DateTime? QuestResetDay { get; set; }
    }

    public sealed class Quests : GameFeature
    {
        private Dictionary<uint, QuestData> m_shipped;

        /// <summary>The shipped quests by id, read from the bundles' data once.</summary>
        private Dictionary<uint, QuestData> Shipped
        {
            get
            {
                if (m_shipped == null)
                {
                    var folder = Directory.GetDirectories(Settings.BundlesFolder)
                        .Select(p => Path.Combine(p, "data", "bin", GameDataSerialization.RUNTIME_JSON_PATH, "quests")).First(Directory.Exists);
                    m_shipped = Directory.GetFiles(folder, "*.json")
                        .Select(f => JsonConvert.DeserializeObject<QuestData>(File.ReadAllText(f), GameDataSerialization.JSON_SETTINGS))
                        .Where(q => !q.Disabled).ToDictionary(q => q.Id.Value);
                }
                return m_shipped;
            }
        }

        public override void AccountLoaded(Session session)
        {
            session.Peer.Send(Event(session.Account, UpdateReason.INIT, session.Account.Quests));
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            var account = session.Account;
            if (message is QuestsPublicProtocol.MarkQuestAsSeenCmd)
            {
                var seen = Held(account, ((QuestsPublicProtocol.MarkQuestAsSeenCmd)message).QuestsUuidList).ToList();
                seen.ForEach(q => q.Seen = true);
                session.Peer.Send(Event(account, UpdateReason.MARK_SEEN, seen));
            }
            else if (message is QuestsPublicProtocol.ClaimRewardForQuestCmd)
                Claim(session, ((QuestsPublicProtocol.ClaimRewardForQuestCmd)message).QuestsUuidList);
            else if (message is QuestsPublicProtocol.ResetQuestCmd)
            {
                var quest = Held(account, new[] { ((QuestsPublicProtocol.ResetQuestCmd)message).QuestUuid }).FirstOrDefault();
                var other = quest == null || !ResetAvailable(account) || Done(quest) ? null
                    : Shipped.Values.Where(q => q.Type == Shipped[quest.Id].Type && account.Quests.All(h => h.Id != q.Id.Value))
                        .OrderBy(q => q.Id.Value).FirstOrDefault();
                if (other != null)
                {
                    account.Quests[account.Quests.IndexOf(quest)] = new AccountQuest { Id = other.Id.Value };
                    account.QuestResetDay = DateTime.UtcNow.Date;
                }
                // the whole list: the replaced quest leaves the client's list
                session.Peer.Send(Event(account, UpdateReason.INIT, account.Quests));
            }
            else
                return false;
            return true;
        }

        /// <summary>The completed, unclaimed ones of these quests get their kamas; the others are left out of the answer.</summary>
        private void Claim(Session session, IEnumerable<uint> ids)
        {
            var account = session.Account;
            var claimed = Held(account, ids).Where(q => Done(q) && !q.Rewarded).ToList();
            var answer = QuestsPublicProtocol.UpdatePlayerQuestEvent.CreateBuilder().SetReason(UpdateReason.CLAIM_REWARD)
                .SetDailyResetAvailable(ResetAvailable(account));
            foreach (var quest in claimed)
            {
                var kamas = Shipped[quest.Id].Rewards.OfType<KamaRewardItemData>().Sum(r => (r.MinQuantity + r.MaxQuantity) / 2);
                account.Kamas += kamas;
                quest.Rewarded = true;
                answer.AddQuestInfos(Info(quest).SetReward(RewardPublicProtocol.Reward.CreateBuilder().SetKamas(kamas)));
            }
            if (claimed.Count > 0)
                session.Peer.Send(Shop.Balance(account));
            session.Peer.Send(answer.Build());
        }

        /// <summary>A finished game moves on the account's running quests whose trigger it meets; the quest event
        /// lists them.</summary>
        public IMessageLite GameEnded(Session session, bool won, Common.GameType gameType)
        {
            var moved = session.Account.Quests.Where(q => !q.Rewarded && !Done(q)).Where(q =>
            {
                var trigger = Shipped[q.Id].Trigger;
                return (trigger is PlayGameQuestTrigger || (won ? trigger is WinGameQuestTrigger : trigger is LooseGameQuestTrigger))
                    && trigger.Conditions.OfType<GameTypeCondition>().All(c => c.GameTypes.Contains(gameType));
            }).ToList();
            moved.ForEach(q => q.Value++);
            return Event(session.Account, UpdateReason.UPDATE, moved);
        }

        private static IEnumerable<AccountQuest> Held(Account account, IEnumerable<uint> ids)
        {
            return account.Quests.Where(q => ids.Contains(q.Id));
        }

        private bool Done(AccountQuest quest)
        {
            return quest.Value >= Shipped[quest.Id].Trigger.Count;
        }

        private static bool ResetAvailable(Account account)
        {
            return account.QuestResetDay != DateTime.UtcNow.Date;
        }

        private QuestInfo.Builder Info(AccountQuest quest)
        {
            return QuestInfo.CreateBuilder().SetQuestId(quest.Id).SetValue(quest.Value).SetSeen(quest.Seen)
                .SetState(quest.Rewarded ? QuestState.REWARDED : Done(quest) ? QuestState.DONE : QuestState.RUNNING);
        }

        /// <summary>The quest event with these of the account's quests (rewarded ones by id).</summary>
        private QuestsPublicProtocol.UpdatePlayerQuestEvent Event(Account account, UpdateReason reason, IEnumerable<AccountQuest> quests)
        {
            var update = QuestsPublicProtocol.UpdatePlayerQuestEvent.CreateBuilder().SetReason(reason).SetDailyResetAvailable(ResetAvailable(account));
            foreach (var quest in quests)
            {
                if (quest.Rewarded)
                    update.AddQuestRewarded((int)quest.Id);
                else
                    update.AddQuestInfos(Info(quest));
            }
            return update.Build();
        }
    }
}
