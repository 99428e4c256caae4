// Stand-in server (not the game's server): the account's draft - its intro video seen, the opening times (open at all
// times), the entry bought with kamas, the god drawn (from the shipped gods) and validated, the cards picked from offers
// of the shipped trading cards of that god or of none until the deck is full, its games (CreateGameCmd DRAFT) and their
// results counted in the draft's fights, its resignation and its rewards.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.ProtocolBuffers;
using Newtonsoft.Json.Linq;
using Pelnerix.OMG.Games;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;
using CreateGameCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd;
using CreationStatus = Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus;
using DraftStep = Pelnerix.OMG.Games.Common.DraftStep;
using GameType = Pelnerix.OMG.Games.Common.GameType;

namespace StandInServer
{
    public sealed partial class Account
    {
        public bool DraftVideoSeen { get; set; }
        /// <summary>The first draft's entry is free.</summary>
        public bool FirstDraft { get; set; }
        /// <summary>The draft entered and not yet ended (its rewards given), or null.</summary>
        public DraftRun Draft { get; set; }
    }

    public sealed partial class Settings
    {
        public DraftSettings Draft { get; set; } = new DraftSettings();
    }

    public sealed class DraftSettings
    {
        public uint EntrancePrice { get; set; } = 150;
        /// <summary>Cards in a full draft deck (the client shows it as the shipped DeckConfiguration's MaxCardPerDeck).</summary>
        public int DeckSize { get; set; } = 40;
        /// <summary>Cards offered at each pick, and picked of them (the client picks 3 of 8).</summary>
        public int Offered { get; set; } = 8;
        public int Picked { get; set; } = 3;
        public uint TokensCountPerKama { get; set; } = 10;
        /// <summary>The booster given at the end, and the kamas by reward phase (DraftState.GetRewardPhase of the wins).</summary>
        public uint RewardBooster { get; set; } = 1;
        public List<int> RewardKamas { get; set; } = new List<int> { 50, 100, 200, 400, 800 };
    }

    public sealed class DraftRun
    {
        public DraftStep Step { get; set; } = DraftStep.GOD_CHOICE;
        public List<uint> GodsRefused { get; set; } = new List<uint>();
        /// <summary>A number of the God enum (0: none drawn yet).</summary>
        public uint CurrentGod { get; set; }
        public List<uint> Deck { get; set; } = new List<uint>();
        /// <summary>The cards offered to pick from.</summary>
        public List<uint> Pending { get; set; } = new List<uint>();
        public List<DraftFight> Fights { get; set; } = new List<DraftFight>();
        public uint Tokens { get; set; }
        /// <summary>False until the state after the last fight's result has been sent once.</summary>
        public bool LastResultSeen { get; set; } = true;
        /// <summary>The next game is played all-in (asked in its CreateGameCmd).</summary>
        public bool AllIn { get; set; }
    }

    public sealed class DraftFight
    {
        public bool Win { get; set; }
        public bool AllIn { get; set; }
    }

    public sealed class Draft : GameFeature
    {
        private readonly Random m_random = new Random();

        public override void FillAccount(Session session, Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadedEvent.Builder account)
        {
            account.SetFirstDraft(session.Account.FirstDraft);
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            var account = session.Account;
            var run = account.Draft;
            if (message is GetDraftStateCmd)
                Send(session);
            else if (message is MarkDraftVideoSeenCmd)
            {
                account.DraftVideoSeen = true;
                Send(session);
            }
            else if (message is PurchaseDraftEntranceCmd)
                Purchase(session);
            else if (message is GetRandomDraftGodCmd)
            {
                if (run != null && run.Step == DraftStep.GOD_CHOICE)
                {
                    // the third draw is the last: a draw after it starts again
                    if (run.GodsRefused.Count >= 2)
                        run.GodsRefused.Clear();
                    else if (run.CurrentGod != 0)
                        run.GodsRefused.Add(run.CurrentGod);
                    var gods = Gods();
                    run.CurrentGod = gods[m_random.Next(gods.Count)];
                }
                Send(session);
            }
            else if (message is ValidateDraftGodCmd)
            {
                if (run != null && run.Step == DraftStep.GOD_CHOICE && run.CurrentGod != 0)
                {
                    run.Step = DraftStep.DECK_BUILDING;
                    run.Pending = Offer(run.CurrentGod);
                }
                Send(session);
            }
            else if (message is SelectDraftCardsCmd)
                Select(session, ((SelectDraftCardsCmd)message).TradingCardsList);
            else if (message is CreateGameCmd && ((CreateGameCmd)message).Type == GameType.DRAFT)
                CreateGame(session, (CreateGameCmd)message);
            else if (message is ResignDraftCmd || message is GetDraftRewardsCmd)
            {
                // resigned, or over (its rewards asked): the result and its rewards, then a new draft may be bought
                if (run != null && run.Step == DraftStep.READY_TO_FIGHT)
                    End(session);
                else
                    Send(session);
            }
            else
                return false;
            return true;
        }

        private void Purchase(Session session)
        {
            var account = session.Account;
            var price = account.FirstDraft ? 0 : Settings.Draft.EntrancePrice;
            var result = DraftPurchasedEvent.CreateBuilder();
            if (account.Draft != null)
                result.SetSuccess(false).SetError(DraftPurchasedEvent.Types.PurchaseError.DRAFT_OPENED);
            else if (account.Kamas < price)
                result.SetSuccess(false).SetError(DraftPurchasedEvent.Types.PurchaseError.NOT_ENOUGH_CURRENCY);
            else
            {
                account.Kamas -= (int)price;
                account.FirstDraft = false;
                account.Draft = new DraftRun();
                result.SetSuccess(true);
            }
            session.Peer.Send(result.Build());
            if (result.Success)
                session.Peer.Send(Shop.Balance(account));
        }

        private void Select(Session session, IList<uint> picked)
        {
            var run = session.Account.Draft;
            var pending = run == null ? new List<uint>() : run.Pending.ToList();
            // the picks must be that many of the cards offered
            if (run != null && run.Step == DraftStep.DECK_BUILDING && picked.Count == Settings.Draft.Picked && picked.All(pending.Remove))
            {
                // the last pick fills the deck up to its size
                run.Deck.AddRange(picked.Take(Settings.Draft.DeckSize - run.Deck.Count));
                if (run.Deck.Count >= Settings.Draft.DeckSize)
                {
                    run.Step = DraftStep.READY_TO_FIGHT;
                    run.Pending.Clear();
                }
                else
                    run.Pending = Offer(run.CurrentGod);
            }
            Send(session);
        }

        /// <summary>The draft ready to fight (CreateGameCmd DRAFT): the fight's game of its deck versus the stand-in side.</summary>
        private void CreateGame(Session session, CreateGameCmd command)
        {
            var run = session.Account.Draft;
            if (run == null || run.Step != DraftStep.READY_TO_FIGHT)
            {
                session.Peer.Send(GamesCreationPublicProtocol.GameCreationStatusEvent.CreateBuilder().SetStatus(CreationStatus.ERROR).Build());
                return;
            }
            run.AllIn = command.DraftAllIn;
            session.Peer.Send(GamesCreationPublicProtocol.GameCreationStatusEvent.CreateBuilder().SetStatus(CreationStatus.CREATED).Build());
            ((GameService)Service).Feature<Fight>().Start(GameType.DRAFT, session,
                new DeckSettings { Id = Guid.NewGuid().ToString(), God = (int)run.CurrentGod, Cards = run.Deck.ToList() }, null, null);
        }

        /// <summary>The fight's finished games are counted by the draft.</summary>
        public override void Ready()
        {
            ((GameService)Service).Feature<Fight>().GameEnded += GameEnded;
        }

        /// <summary>
        /// A game of the account's side has ended, won or not; a DRAFT game becomes the draft's next fight (3 defeats or
        /// 12 fights end it: the client then offers its rewards). The client asks for the draft's state when it is back.
        /// </summary>
        public void GameEnded(Session session, bool won, GameType type, List<IMessageLite> after)
        {
            var run = session.Account.Draft;
            if (type != GameType.DRAFT || run == null || run.Step != DraftStep.READY_TO_FIGHT)
                return;
            run.Fights.Add(new DraftFight { Win = won, AllIn = run.AllIn });
            run.LastResultSeen = false;
            run.AllIn = false;
        }

        /// <summary>The draft's result with its rewards (given to the account): the draft is over.</summary>
        private void End(Session session)
        {
            var account = session.Account;
            var run = account.Draft;
            var wins = run.Fights.Count(f => f.Win);
            var phase = Assets.Code.Game.Main.DraftState.GetRewardPhase(wins);
            var kamas = Settings.Draft.RewardKamas[Math.Min(phase, Settings.Draft.RewardKamas.Count - 1)] + (int)(run.Tokens / Settings.Draft.TokensCountPerKama);
            account.Kamas += kamas;
            Shop.AddBoosters(account, Settings.Draft.RewardBooster, 1);
            run.Step = DraftStep.DRAFT_RESULT;
            var state = State(account).SetDraftReward(RewardPublicProtocol.Reward.CreateBuilder().SetKamas(kamas).AddBoosterUUID(Settings.Draft.RewardBooster));
            account.Draft = null;
            session.Peer.Send(state.Build());
            session.Peer.Send(Shop.Balance(account));
        }

        private void Send(Session session)
        {
            session.Peer.Send(State(session.Account).Build());
            // the last fight's result is shown once
            if (session.Account.Draft != null)
                session.Account.Draft.LastResultSeen = true;
        }

        /// <summary>The state of the account's draft as the client reads it at its step.</summary>
        private DraftStateEvent.Builder State(Account account)
        {
            var run = account.Draft;
            var state = DraftStateEvent.CreateBuilder().AddTimes(AlwaysOpen());
            if (run == null)
                return account.DraftVideoSeen
                    ? state.SetStep(DraftStep.ENTRANCE_PURCHASE).SetEntrancePrice(account.FirstDraft ? 0 : Settings.Draft.EntrancePrice)
                    : state.SetStep(DraftStep.INTRODUCTION_VIDEO);
            return state.SetStep(run.Step).AddRangeGodsRefused(run.GodsRefused).SetCurrentGod(run.CurrentGod)
                .AddRangeDeckTradingCards(run.Deck).AddRangePendingCards(run.Pending)
                .AddRangeFightsDone(run.Fights.Select(f => DraftStateEvent.Types.Fight.CreateBuilder().SetWin(f.Win).SetAllIn(f.AllIn)
                    .SetOpponent(string.Empty).SetTurns(0).SetDurationInSeconds(0).SetTokensModification(0).Build()))
                .SetTokens(run.Tokens).SetBet(0).SetTokensCountPerKama(Settings.Draft.TokensCountPerKama).SetLastResultSeen(run.LastResultSeen);
        }

        /// <summary>From Sunday's first second to Saturday's last: open at all times.</summary>
        private static OpeningTime AlwaysOpen()
        {
            return OpeningTime.CreateBuilder().SetFrom(DateAndTime.CreateBuilder().SetWeekDay((uint)DayOfWeek.Sunday).SetUtcTimeInSec(0))
                .SetTo(DateAndTime.CreateBuilder().SetWeekDay((uint)DayOfWeek.Saturday).SetUtcTimeInSec(24 * 3600)).Build();
        }

        /// <summary>The gods of the shipped god data (data/gods of the bundles), as numbers of the God enum.</summary>
        private List<uint> Gods()
        {
            return Directory.GetFiles(Path.Combine(Settings.BundlesFolder, "Linux", "data", "gods"), "*.asset")
                .Select(f => (uint)JObject.Parse(File.ReadAllText(f))["m_type"]).OrderBy(g => g).ToList();
        }

        /// <summary>Cards to pick from: shipped trading cards a deck holds (summons, spells, area spells) of the god or of no
        /// god, drawn at random.</summary>
        private List<uint> Offer(uint god)
        {
            var cards = ShippedCards.Of(Settings);
            var pool = cards.All.Where(c => (uint)cards.Data(c).GodType == god || cards.Data(c).GodType == com.pelnerix.omg.data.God.None)
                .Where(c => cards.Data(c).CardType <= com.pelnerix.omg.data.CardType.Aoe).Select(c => c.Id.Value).ToList();
            return Enumerable.Range(0, Settings.Draft.Offered).Select(i => pool[m_random.Next(pool.Count)]).ToList();
        }
    }
}
