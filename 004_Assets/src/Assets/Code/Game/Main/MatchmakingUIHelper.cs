/*
 * Builds, wires and tears down the deck-selection UI for any IDeckSelectionState, and runs the
 * customisation panel on top of it. CreateUI loads the UI, lets the state initialise it, hooks UI
 * and player-profile events, then opens it. Terminate unhooks those events, closes and destroys
 * the customisation panel if one exists, and has the state close the selection UI. Deck creation,
 * editing and god unlocking are forwarded to the state, while profile updates refresh the UI in
 * place. Two flags track whether the panel is open and whether a preview update is pending.
 */
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.UI.Custo;

namespace Assets.Code.Game.Main
{
    public class MatchmakingUIHelper
    {
        /// <summary>
        /// Assigned by CreateUI; the UI callbacks forward to it, so CreateUI must run before any of
        /// them fire.
        /// </summary>
        private IDeckSelectionState m_state;
        private MatchmakingUI m_deckSelectionUI;
        private CustoUI m_custoUI;
        /// <summary>
        /// True from the customisation click until return is handled, including while the panel is
        /// still loading; it stops a second open or a second return.
        /// </summary>
        private bool m_custoUIOpen;
        /// <summary>
        /// Set by trophy or pedestal changes while the panel is open; on return it decides whether
        /// the preview must be rebuilt before the panel closes.
        /// </summary>
        private bool m_needUpdateDeckselectionCusto;

        public MatchmakingUI UI
        {
            get
            {
                return m_deckSelectionUI;
            }
        }

        public System.Collections.IEnumerator CreateUI(IDeckSelectionState state)
        {
            m_state = state;
            UICreator uiCreator = UICreator.Instance;
            // CreateUIAsync only builds the UI; the instance is then fetched by the same resource
            // key.
            yield return uiCreator.CreateUIAsync<MatchmakingUI>(ResourcesLoader.UIMenu.MatchmakingUI);
            m_deckSelectionUI = uiCreator.GetUI<MatchmakingUI>(ResourcesLoader.UIMenu.MatchmakingUI);
            m_deckSelectionUI.SetDecksProviders(OmgMain.PlayerProfile);
            m_deckSelectionUI.RefreshGodList();
            m_deckSelectionUI.RefreshDeckList();
            // The customisation bundle is loaded here so onCustoClick can create the panel
            // synchronously with CreateUIImmediate; Terminate unloads it.
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.CustoUI);
            yield return new WaitUIAssetLoadedRoutine().Execute(m_deckSelectionUI.gameObject);
            // The state initialises the UI before any event is hooked and before the UI opens.
            m_state.Initialize(m_deckSelectionUI);
            RegisterUIEvents();
            // The profile handlers are re-attached each time OnPlayerProfileLoaded fires; the
            // direct call attaches them to the profile present now.
            OmgMain.OnPlayerProfileLoaded += new System.Action(RegisterPlayerProfileEvents);
            RegisterPlayerProfileEvents();
            yield return null;
            m_deckSelectionUI.Open();
        }

        public System.Collections.IEnumerator Terminate(bool transition)
        {
            UnregisterPlayerProfileEvents();
            UnregisterUIEvents();
            OmgMain.OnPlayerProfileLoaded -= new System.Action(RegisterPlayerProfileEvents);
            // Unity's overloaded comparison means a panel that was never created or is already
            // destroyed is skipped.
            if (m_custoUI != null)
            {
                yield return m_custoUI.CloseCoroutine();
                UnityEngine.Object.Destroy(m_custoUI.gameObject);
            }
            if (null != m_deckSelectionUI)
            {
                // The state performs the close, which MatchMakingState routes to its base CloseUI.
                yield return m_state.CloseUI(m_deckSelectionUI, transition);
                m_deckSelectionUI = null;
            }
            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.CustoUI);
        }

        private void RegisterPlayerProfileEvents()
        {
            OmgMain.PlayerProfile.OnDeckListUpdate += new System.Action(updateDeckList);
            OmgMain.PlayerProfile.OnGodDecksUnlockedUpdate += new System.Action<global::com.pelnerix.omg.data.God>(updateGodDecksUnlocked);
            OmgMain.PlayerProfile.OnCustomisationUpdate += new System.Action(updateCustomisations);
        }

        private void UnregisterPlayerProfileEvents()
        {
            OmgMain.PlayerProfile.OnDeckListUpdate -= new System.Action(updateDeckList);
            OmgMain.PlayerProfile.OnGodDecksUnlockedUpdate -= new System.Action<global::com.pelnerix.omg.data.God>(updateGodDecksUnlocked);
            OmgMain.PlayerProfile.OnCustomisationUpdate -= new System.Action(updateCustomisations);
        }

        private void RegisterUIEvents()
        {
            m_deckSelectionUI.OnCreateDeckClick += new System.Action(onDeckCreateClick);
            m_deckSelectionUI.OnEditDeckClick += new System.Action<Deck>(onDeckEditClick);
            m_deckSelectionUI.OnDeleteDeck += new System.Action<Deck>(onRemoveDeck);
            m_deckSelectionUI.OnUnlockGod += new System.Action<Deck>(onGodUnlockRequest);
            m_deckSelectionUI.OnCustoClick += new System.Action(onCustoClick);
            m_state.RegisterMatchmakingUIEvent(m_deckSelectionUI);
        }

        private void UnregisterUIEvents()
        {
            // Covers a Terminate in which CreateUI never assigned the UI; the state's handlers are
            // then left alone too.
            if (m_deckSelectionUI == null)
                return;
            m_deckSelectionUI.OnCreateDeckClick -= new System.Action(onDeckCreateClick);
            m_deckSelectionUI.OnEditDeckClick -= new System.Action<Deck>(onDeckEditClick);
            m_deckSelectionUI.OnDeleteDeck -= new System.Action<Deck>(onRemoveDeck);
            m_deckSelectionUI.OnUnlockGod -= new System.Action<Deck>(onGodUnlockRequest);
            m_deckSelectionUI.OnCustoClick -= new System.Action(onCustoClick);
            m_state.UnregisterMatchmakingUIEvent(m_deckSelectionUI);
        }

        private void onDeckCreateClick()
        {
            // A custom deck with an empty name is created for the selected god and stored as the
            // profile's deck to edit before switching state.
            OmgMain.PlayerProfile.EditDeck = Deck.Custom(m_deckSelectionUI.God, string.Empty);
            m_state.GotoDeckBuildingState();
        }

        private void onDeckEditClick(Deck d)
        {
            OmgMain.PlayerProfile.EditDeck = d;
            m_state.GotoDeckBuildingState();
        }

        private void updateDeckList()
        {
            m_deckSelectionUI.RefreshDeckList();
        }

        private void updateGodDecksUnlocked(global::com.pelnerix.omg.data.God god)
        {
            m_deckSelectionUI.RefreshGodList();
        }

        private void onRemoveDeck(Deck d)
        {
            // Only one removal is sent until the UI clears WaitForDeckList, so repeated delete
            // clicks do not queue more requests.
            if (m_deckSelectionUI.WaitForDeckList)
                return;
            OmgMain.PlayerProfileSynchroFrame.removeDeckCmd(d);
            m_deckSelectionUI.WaitForDeckList = true;
        }

        private void onGodUnlockRequest(Deck d)
        {
            m_state.UnlockGod(d);
        }

        private void updateCustomisations()
        {
            // Refreshes only when the panel exists and is open, and passes no completion callback,
            // unlike onCustoClick.
            if (!(m_custoUI != null) || !m_custoUIOpen)
                return;
            m_custoUI.refreshCustos(m_deckSelectionUI.God, null);
        }

        private void onCustoClick()
        {
            if (m_custoUIOpen)
                return;
            // The panel is created once, kept inactive and reused by later clicks; its open and
            // close-complete handlers stay attached for its lifetime.
            if (m_custoUI == null)
            {
                m_custoUI = UICreator.Instance.CreateUIImmediate<CustoUI>(ResourcesLoader.UIMenu.CustoUI, false, UICreator.CanvasLevel.None);
                m_custoUI.transform.SetParent(GameSingleton.Instance.CanvasUI.transform, false);
                m_custoUI.gameObject.SetActive(false);
                m_custoUI.OnOpen += new System.Action(OnCustoUIOpen);
                m_custoUI.OnCloseComplete += new System.Action(OnCustoUICloseComplete);
            }
            // The screen stays blocked until refreshCustos calls OnCustoUILoadingComplete, which
            // unblocks the screen and opens the panel.
            UICreator.Instance.BlockScreen(true, m_custoUI);
            m_custoUI.refreshCustos(m_deckSelectionUI.God, new System.Action(OnCustoUILoadingComplete));
            // These three handlers are attached on each opening and removed in onCustoReturnClick,
            // so repeated openings do not stack them.
            m_custoUI.OnReturnClick += new System.Action(onCustoReturnClick);
            m_custoUI.OnTrophyChanged += new System.Action<TrophyCustomisation>(OnTrophyChanged);
            m_custoUI.OnPedestalChanged += new System.Action<PedestalCustomisation>(OnPedestalSelected);
            m_custoUIOpen = true;
            m_needUpdateDeckselectionCusto = false;
        }

        private void onCustoReturnClick()
        {
            if (!m_custoUIOpen)
                return;
            m_custoUI.OnReturnClick -= new System.Action(onCustoReturnClick);
            m_custoUI.OnTrophyChanged -= new System.Action<TrophyCustomisation>(OnTrophyChanged);
            m_custoUI.OnPedestalChanged -= new System.Action<PedestalCustomisation>(OnPedestalSelected);
            // If anything changed, the panel stays open while the preview loads the chosen
            // pedestal and trophy, and OnDeckSelectionCustoLoadingComplete closes it afterwards;
            // otherwise it closes at once.
            if (m_needUpdateDeckselectionCusto)
            {
                UICreator.Instance.BlockScreen(true, m_deckSelectionUI);
                m_deckSelectionUI.GodCustoPreview.setInfo(m_custoUI.SelectedPedestal, m_custoUI.SelectedTrophy, new System.Action(OnDeckSelectionCustoLoadingComplete));
            }
            else
                m_custoUI.Close();
            m_custoUIOpen = false;
            m_needUpdateDeckselectionCusto = false;
        }

        private void OnPedestalSelected(PedestalCustomisation pedestal)
        {
            m_needUpdateDeckselectionCusto = true;
        }

        private void OnTrophyChanged(TrophyCustomisation trophy)
        {
            m_needUpdateDeckselectionCusto = true;
        }

        private void OnCustoUIOpen()
        {
            // This Unity null check skips the step when the selection UI is already gone as the
            // panel's events fire.
            if (!(m_deckSelectionUI != null))
                return;
            m_deckSelectionUI.GodCustoPreview.gameObject.SetActive(false);
        }

        private void OnCustoUICloseComplete()
        {
            if (!(m_deckSelectionUI != null))
                return;
            m_deckSelectionUI.GodCustoPreview.gameObject.SetActive(true);
        }

        private void OnCustoUILoadingComplete()
        {
            UICreator.Instance.BlockScreen(false, m_custoUI);
            m_custoUI.Open();
        }

        private void OnDeckSelectionCustoLoadingComplete()
        {
            UICreator.Instance.BlockScreen(false, m_deckSelectionUI);
            m_custoUI.Close();
        }
    }
}
