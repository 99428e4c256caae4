/*
 * Summarises a finished draft. Initialize counts matches, wins and all-in fights from the server's
 * fight list, then works out the kama value of the remaining tokens and the extra kamas and
 * booster awarded. Enter loads the result screen with that booster, opens it and plays the
 * summary, and its exit button leaves the draft. Later server events are ignored.
 */
using System.Collections;

using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;

using com.pelnerix.omg.data;

using DraftEvent = Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent;

namespace Assets.Code.Game.Main.MainStates.DraftSubStates
{
    public class DraftResultState : DraftState.DraftSubState
    {
        protected DraftResultUI m_ui;
        protected int m_matchCount;
        protected int m_victoryCount;
        protected int m_allInCount;
        protected uint m_tokens;
        protected uint m_kamas;

        protected BoosterId m_rewardedBoosterId;
        protected uint m_rewardedKamas;

        public override IEnumerator Initialize(DraftEvent msg)
        {
            m_victoryCount = 0;
            m_allInCount = 0;
            // Every listed fight counts as a match; wins and all-ins are counted separately, so
            // one fight can add to both.
            m_matchCount = msg.FightsDoneCount;
            foreach (DraftStateEvent.Types.Fight doneFight in msg.FightsDoneList)
            {
                if (doneFight.Win) ++m_victoryCount;
                if (doneFight.AllIn) ++m_allInCount;
            }

            m_tokens = msg.Tokens;
            // Integer division truncates, so 250 tokens at 100 per kama give 2 kamas;
            // TokensCountPerKama must be non-zero.
            m_kamas = msg.Tokens / msg.TokensCountPerKama;
            // Expects the reward to list at least one booster; only the first is shown.
            m_rewardedBoosterId = new BoosterId(msg.DraftReward.BoosterUUIDList[0]);
            // The shown reward is the total minus the token kamas: a reward of 5 with 2 from
            // tokens shows 3.
            m_rewardedKamas = (uint)msg.DraftReward.Kamas - m_kamas;
            yield break;
        }

        public override IEnumerator UpdateState(DraftEvent msg)
        {
            yield break;
        }

        public override IEnumerator Enter()
        {
            UICreator uiCreator = UICreator.Instance;
            uiCreator.SetChatActive(true);

            yield return uiCreator.CreateUIAsync<DraftResultUI>(ResourcesLoader.UIMenu.Draft_ResultUI);
            DraftResultUI ui = uiCreator.GetUI<DraftResultUI>(ResourcesLoader.UIMenu.Draft_ResultUI);
            m_ui = ui;
            yield return ui.Initialize(m_rewardedBoosterId);
            yield return ui.OpenCoroutine();
            ui.OnExitRequested += OnExitRequested;
            // The summary plays after the exit handler is attached, so the player can leave during
            // it.
            yield return ui.ShowResult(m_matchCount, m_victoryCount, m_allInCount, m_tokens, m_kamas, m_rewardedKamas);
        }

        protected override IEnumerator Terminate(bool transition, DraftState.DraftSubState nextState)
        {
            if (null != m_ui)
            {
                m_ui.OnExitRequested -= OnExitRequested;
                yield return m_ui.CloseCoroutine();
                UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.Draft_ResultUI);
            }
        }

        private void OnExitRequested()
        {
            MainState.ExitDraft();
        }
    }
}
