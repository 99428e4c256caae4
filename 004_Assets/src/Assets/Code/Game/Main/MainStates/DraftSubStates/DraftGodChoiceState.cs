/*
 * Tracks the god drafted for the current run and the gods already refused, both refreshed from
 * server draft events, and drives the draft entrance screen through its god-choice step. Enter
 * reuses or loads that screen, shows the current picks at once and only then hooks its buttons.
 * Those buttons send random-pick or validation commands through Frame, or leave the draft. Later
 * events go through UpdateState, which animates the change and can play a jackpot. Terminate
 * unhooks the buttons before closing and unloading the screen.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;
using com.pelnerix.omg.data;
using UnityEngine;
using DraftEvent = Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent;

namespace Assets.Code.Game.Main.MainStates.DraftSubStates
{    
    public class DraftGodChoiceState : DraftState.DraftSubState
    {
        protected DraftEntranceUI m_ui;
        protected God m_currentGod;
        /// <summary>
        /// Refused gods in the order the server lists them; cleared and refilled from each event
        /// rather than appended across events.
        /// </summary>
        protected List<God> m_discardedGods = new List<God>(3);

        public override IEnumerator Initialize(DraftEvent msg)
        {
            // A null event leaves the previous picks untouched; otherwise the refused list is
            // replaced, and the current god changes only if the event carries one.
            if (null != msg)
            {
                m_discardedGods.Clear();
                foreach (var godValue in msg.GodsRefusedList)
                    m_discardedGods.Add((God)godValue);
                if (msg.HasCurrentGod) m_currentGod = (God)msg.CurrentGod;
            }
            yield break;
        }

        public override IEnumerator UpdateState(DraftEvent msg)
        {
            m_discardedGods.Clear();
            foreach (var godValue in msg.GodsRefusedList)
                m_discardedGods.Add((God)godValue);
            if (msg.HasCurrentGod) m_currentGod = (God)msg.CurrentGod;
            // Relies on m_ui having been set by Enter; passing false lets the screen animate the
            // change instead of snapping to it.
            return UpdateUI(false);
        }

        public override IEnumerator Enter()
        {
            UICreator uiCreator = UICreator.Instance;
            uiCreator.TopUI.CurrencyCount.Hide = false;
            uiCreator.SetChatActive(true);

            // Reuses the screen if it is already loaded, otherwise waits for the asynchronous
            // creation before fetching it.
            if (uiCreator.HasUI(ResourcesLoader.UIMenu.Draft_EntranceUI))
                m_ui = uiCreator.GetUI<DraftEntranceUI>(ResourcesLoader.UIMenu.Draft_EntranceUI);
            else
            {
                yield return uiCreator.CreateUIAsync<DraftEntranceUI>(ResourcesLoader.UIMenu.Draft_EntranceUI);
                m_ui = uiCreator.GetUI<DraftEntranceUI>(ResourcesLoader.UIMenu.Draft_EntranceUI);
            }

            yield return UpdateUI(true);

            // Handlers are attached only after the picks are shown; Terminate removes these same
            // three.
            m_ui.OnExitRequested += OnExitRequested;
            m_ui.OnGodChoiceRequested += OnGodChoiceRequested;
            m_ui.OnGodValidationRequested += OnGodValidationRequested;
            yield return m_ui.GotoGodChoice();
        }
        
        protected override IEnumerator Terminate(bool transition, DraftState.DraftSubState nextState)
        {
            if (null != m_ui)
            {
                m_ui.OnExitRequested -= OnExitRequested;
                m_ui.OnGodChoiceRequested -= OnGodChoiceRequested;
                m_ui.OnGodValidationRequested -= OnGodValidationRequested;

                // Waits one frame before the close animation starts.
                yield return null;
                yield return m_ui.CloseCoroutine();
                UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.Draft_EntranceUI);
            }
        }

        private IEnumerator UpdateUI(bool immediate)
        {
            yield return m_ui.SetChosenGods(m_discardedGods, m_currentGod, immediate);
            // A jackpot needs a current god and exactly two refused gods, all equal to it: refused
            // [X, X] with current X plays it, while refused [X, Y] does not.
            if (God.None != m_currentGod && 2 == m_discardedGods.Count)
            {
                bool jackpot = true;
                foreach (var god in m_discardedGods)
                {
                    if (god != m_currentGod)
                    {
                        jackpot = false;
                        break;
                    }
                }
                if (jackpot) yield return m_ui.Jackpot(immediate);
            }
        }

        private void OnExitRequested()
        {
            MainState.ExitDraft();
        }
        
        private void OnGodChoiceRequested()
        {
            Frame.GetRandomDraftGodCmd();
        }
        
        private void OnGodValidationRequested()
        {
            Frame.ValidateDraftGodCmd();
        }
    }
}
