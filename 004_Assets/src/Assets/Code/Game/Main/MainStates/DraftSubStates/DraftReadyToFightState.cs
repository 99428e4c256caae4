/*
 * Shows the draft progression screen between fights: the current god, the drafted deck, tokens,
 * bet, the fights played and whether the draft is over. Initialize takes a full server snapshot,
 * while UpdateState merges a partial one and refreshes the already open screen. Both paths replay
 * the last fight when the server says its result has not been seen. The screen's buttons start
 * matchmaking for the next phase, normally or all-in, resign, claim rewards or leave the draft.
 * MainState's opened-state changes are forwarded to the screen.
 */
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;
using com.pelnerix.omg.data;
using DraftEvent = Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent;

namespace Assets.Code.Game.Main.MainStates.DraftSubStates
{
    public class DraftReadyToFightState : DraftState.DraftSubState
    {
        protected DraftProgressionUI m_ui;
        private uint m_bet;
        private uint m_tokens;
        /// <summary>
        /// Tokens per kama as sent by the server, passed to the screen along with the bet and token
        /// count.
        /// </summary>
        private uint m_tokenCountPerKama;
        private List<TradingCardId> m_deckTradingCards = new List<TradingCardId>(45);
        /// <summary>
        /// Results of the fights played so far, sized for MaxFightCount; rebuilt whole from each
        /// event that lists fights.
        /// </summary>
        private List<DraftState.FightResult> m_doneFights = new List<DraftState.FightResult>(DraftState.MaxFightCount);
        private God m_currentGod;
        /// <summary>
        /// False while the latest fight result still has to be shown to the player.
        /// </summary>
        private bool m_lastResultSeen;
        /// <summary>
        /// True once defeats reach MaxDefeatCount or the number of fights played reaches
        /// MaxFightCount.
        /// </summary>
        private bool m_draftOver;

        public override IEnumerator Initialize(DraftEvent msg)
        {
            m_bet = msg.Bet;
            m_tokens = msg.Tokens;
            m_tokenCountPerKama = msg.TokensCountPerKama;
            // Initialize reads every field without Has checks, so it expects a full snapshot.
            m_currentGod = (God)msg.CurrentGod;

            m_deckTradingCards.Clear();
            foreach (var cardUUID in msg.DeckTradingCardsList)
            {
                TradingCardId cardId = new TradingCardId(cardUUID);
                m_deckTradingCards.Add(cardId);
            }
            int defeatCount = 0;
            m_doneFights.Clear();
            foreach (DraftStateEvent.Types.Fight fight in msg.FightsDoneList)
            {
                var fightResult = new DraftState.FightResult(fight);
                if (!fightResult.win) ++defeatCount;
                m_doneFights.Add(fightResult);
            }

            m_lastResultSeen = msg.LastResultSeen;
            // Either limit ends the draft: reaching MaxDefeatCount losses ends it even with fights
            // left.
            m_draftOver = defeatCount >= DraftState.MaxDefeatCount || DraftState.MaxFightCount <= msg.FightsDoneCount;
            yield break;
        }

        public override IEnumerator UpdateState(DraftEvent msg)
        {
            // Only fields present in the event overwrite stored values; missing ones keep their
            // earlier values.
            if (msg.HasBet) m_bet = msg.Bet;
            if (msg.HasTokens) m_tokens = msg.Tokens;
            if (msg.HasTokensCountPerKama) m_tokenCountPerKama = msg.TokensCountPerKama;
            if (msg.HasCurrentGod) m_currentGod = (God)msg.CurrentGod;
            // An empty card or fight list means unchanged, so an update cannot clear these lists.
            if (0 < msg.DeckTradingCardsCount)
            {
                m_deckTradingCards.Clear();
                foreach (var cardUUID in msg.DeckTradingCardsList)
                {
                    TradingCardId cardId = new TradingCardId(cardUUID);
                    m_deckTradingCards.Add(cardId);
                }
            }
            if (0 < msg.FightsDoneCount)
            {
                int defeatCount = 0;
                m_doneFights.Clear();
                foreach (DraftStateEvent.Types.Fight fightDone in msg.FightsDoneList)
                {
                    var fightResult = new DraftState.FightResult(fightDone);
                    if (!fightResult.win) ++defeatCount;
                    m_doneFights.Add(fightResult);
                }
                // Draft-over is recomputed only when fights are listed, since only then are
                // defeats counted.
                m_draftOver = defeatCount >= DraftState.MaxDefeatCount || DraftState.MaxFightCount <= msg.FightsDoneCount;
            }
            if (msg.HasLastResultSeen) m_lastResultSeen = msg.LastResultSeen;

            // Requires m_ui to have been created by Enter.
            m_ui.SetInfos(m_tokens, m_doneFights, m_lastResultSeen, m_draftOver, m_bet, m_tokenCountPerKama, MainState.Opened, MainState.GetNextOpeningText());
            yield return m_ui.SetGodAndDeckTradingCards(m_currentGod, m_deckTradingCards);

            if (!m_lastResultSeen) yield return m_ui.ShowLastFight(m_doneFights, m_draftOver);
        }

        public override IEnumerator Enter()
        {
            UICreator uiCreator = UICreator.Instance;
            uiCreator.TopUI.CurrencyCount.Hide = true;
            uiCreator.SetChatActive(true);
            
            // The progression screen is created on its own canvas level.
            yield return uiCreator.CreateUIAsync<DraftProgressionUI>(ResourcesLoader.UIMenu.Draft_ProgressionUI, UICreator.CanvasLevel.OwnCanvas);
            DraftProgressionUI ui = uiCreator.GetUI<DraftProgressionUI>(ResourcesLoader.UIMenu.Draft_ProgressionUI);
            m_ui = ui;
            yield return ui.Initialize();
            ui.SetInfos(m_tokens, m_doneFights, m_lastResultSeen, m_draftOver, m_bet, m_tokenCountPerKama, MainState.Opened, MainState.GetNextOpeningText());
            yield return ui.SetGodAndDeckTradingCards(m_currentGod, m_deckTradingCards);
            yield return ui.OpenCoroutine();
            // Button handlers attach only after the screen has finished opening.
            ui.OnPlayRequested += OnPlayRequested;
            ui.OnAllInPlayRequested += OnAllInPlayRequested;
            ui.OnResignRequested += OnResignRequested;
            ui.OnGainsRequested += OnGainsRequested;
            ui.OnExitRequested += OnExitRequested;
            // Replays the unseen last fight after the handlers are attached.
            if (!m_lastResultSeen) yield return ui.ShowLastFight(m_doneFights, m_draftOver);
            MainState.OnDraftOpenedStateChanged += OnDraftOpenedStateChanged;
        }

        protected override IEnumerator Terminate(bool transition, DraftState.DraftSubState nextState)
        {
            if (null != m_ui)
            {
                // Detaches the opened-state and exit handlers before closing and unloading the
                // screen.
                MainState.OnDraftOpenedStateChanged -= OnDraftOpenedStateChanged;
                m_ui.OnExitRequested -= OnExitRequested;
                yield return m_ui.CloseCoroutine();
                UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.Draft_ProgressionUI);
            }
        }
        
        private void OnPlayRequested()
        {
            // Three fights per phase with integer division: 0 to 2 done fights give phase 1 and 3
            // to 5 give phase 2, so 4 done fights give 1 + 1 = 2.
            int phase = 1 + m_doneFights.Count / 3;
            MainState.StartMatchMaking(m_currentGod, phase, false);
        }
        
        private void OnAllInPlayRequested()
        {
            int phase = 1 + m_doneFights.Count / 3;
            MainState.StartMatchMaking(m_currentGod, phase, true);
        }   
        
        private void OnResignRequested()
        {
            Frame.ResignDraftCmd();
        }
        
        private void OnGainsRequested()
        {
            Frame.GetDraftRewardsCmd();
        }
        
        private void OnExitRequested()
        {
            MainState.ExitDraft();
        }
        
        private void OnDraftOpenedStateChanged(bool opened)
        {
            // Ignores the change when no screen has been set.
            if (null != m_ui) m_ui.OnDraftOpenedStateChanged(opened, MainState.GetNextOpeningText());
        }
    }
}
