/*
 * Drives the matchmaking screen, tying the god, deck and game type pickers to the play, return and
 * customisation buttons. Two wait flags block deck listing and Play until RefreshGodList and
 * RefreshDeckList have each run, in either order, and the later call fills the deck list for the
 * chosen god. Child widget events are relayed through this class's own events. Remembered choices
 * go through replaceable delegates that default to PlayerPreferences. The refresh and deck-list
 * code detach handlers around selections they make themselves, so those picks don't re-run the
 * selection logic.
 */
using System;
using System.Collections;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.Common;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.UI.Common;
using Assets.Code.Game.UI.Custo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static UICreator;
using com.pelnerix.omg.data;
using god = com.pelnerix.omg.data.God;
using custoType = com.pelnerix.omg.data.CustomisationSlotType;


    public class MatchmakingUI : AnimatedMenu, IScreenBlocker
    {
        [SerializeField]
        [Header("Title")]
        UnityEngine.UI.Text m_titleText;

        [SerializeField]
        UnityEngine.UI.Text m_descriptionText;

        [Header("GodSelection")]
        [SerializeField]
        GodSelection m_godSelection;
        [SerializeField]
        GodPreview m_godPreview;

        [SerializeField]
        [Header("DeckSelection")]
        DeckSelection m_deckSelection;

        [SerializeField]
        [Header("GameType")]
        GameTypeSelection m_gameTypeSelection;

        [SerializeField]
        Button m_playButton;

        [SerializeField]
        UnityEngine.UI.Text m_playButtonText;

        [SerializeField]
        ParticleSystem m_playParticleActivation;

        [SerializeField]
        GameObject m_playInfo;

        [SerializeField]
        UnityEngine.UI.Text m_playInfoText;

        [SerializeField]
        [Header("Rank")]
        UnityEngine.UI.Text m_rankText;

        [SerializeField]
        UnityEngine.UI.Image m_rankImage;

        [Header("Return")]
        [SerializeField]
        Button m_returnButton;

        [Header("Wait")]
        [SerializeField]
        GameObject m_waitInfo;

        [Header("Custo")]
        [SerializeField]
        Button m_custoButton;

        [SerializeField]
        GodPedestalPreview m_godCustoPreview;

        [SerializeField]
        Image m_godCustoGlow;

        [Header("Resources")]
        [SerializeField]
        private RankPictos m_rankPictos;

        /// <summary>
        /// Must be set via SetDecksProviders before either Refresh call, since the code past the
        /// wait checks queries it for unlock state and custom decks.
        /// </summary>
        IPlayerDeckProvider m_decksProvider;

        bool m_isMatchmaking;

        /// <summary>
        /// Both start true and are cleared only by RefreshDeckList (or the WaitForDeckList setter)
        /// and RefreshGodList. While either is true, the deck list is hidden, Play is disabled and
        /// the wait indicator shows.
        /// </summary>
        bool m_waitingForDeckList = true;
        bool m_waitingForAvailableGod = true;

        /// <summary>
        /// Raised together with the play particle when Play becomes interactable while it is shown.
        /// </summary>
        [HideInInspector]
        public UnityEvent ParticlePlayButtonSound;

		public event Action OnPlayClick;

		public event Action OnCreateDeckClick;

		public event Action<god> OnGodSelection;

		public event Action<Deck> OnEditDeckClick;

		public event Action<Deck> OnDeleteDeck;

        public event Action<Deck> OnUnlockGod;

        public event Action OnReturnClick;

        public event Action<GameType> OnGameTypeSelected;

        public event Action OnCustoClick;

        /// <summary>
        /// These three delegates default to PlayerPreferences and can be swapped to read and store
        /// the last deck elsewhere.
        /// </summary>
        public Func<DeckIdentifier> GetLastSelectedDeckId = () => PlayerPreferences.LastSelectedDeckId;

        public Func<god, DeckIdentifier> GetLastSelectedDeckIdByGod = g => PlayerPreferences.GetLastSelectedDeck(g);

        public Action<Deck> SetLastSelectedDeck = (deck) => { PlayerPreferences.SetLastSelectedDeck(deck); };

        public void SetDecksProviders(IPlayerDeckProvider playerDEckProvider)
        {
            m_decksProvider = playerDEckProvider;
        }

        public bool WaitForDeckList
        {
            get
            {
                return m_waitingForDeckList;
            }

            set
            {
                // Any change also clears the selected deck. Setting false doesn't rebuild the deck
                // list, which RefreshDeckList does.
                m_waitingForDeckList = value;
                m_deckSelection.setSelectedDeck(null);
                updatePlayButtonVisibility();
                updateWaitInfoVisibility();
            }
        }

        public bool IsMatchmaking
        {
            get { return m_isMatchmaking; }
            set
            {
                // The game type selector and return button are shown only in matchmaking mode, and
                // the tutorial coroutine exits early when this is false.
                m_isMatchmaking = value;
                m_gameTypeSelection.gameObject.SetActive(value);
                m_returnButton.gameObject.SetActive(value);
            }
        }

        public bool AllowDeckEdit
        {
            set
            {
                m_deckSelection.AllowDeckEdit = value;
            }
        }

        public bool AllowDeckUnlock
        {
            set
            {
                m_deckSelection.AllowDeckUnlock = value;
            }
        }

        public string PlayButtonText
        {
            set
            {
                m_playButtonText.text = value;
            }
        }

        public string TitleText
        {
            set
            {
                m_titleText.text = value;
                // Null or empty text hides the label instead of leaving a blank one.
                m_titleText.gameObject.SetActive(!string.IsNullOrEmpty(value));
            }
        }

        public string DescriptionText
        {
            set
            {
                m_descriptionText.text = value;
                m_descriptionText.gameObject.SetActive(!string.IsNullOrEmpty(value));
            }
        }

        public GodPedestalPreview GodCustoPreview 
        {
            get { return m_godCustoPreview; }
        }

        public GameType GameType
        {
            get { return m_gameTypeSelection.GameType; }
        }

        public DeckSelection DeckSelectionUI
        {
            get
            {
                return m_deckSelection;
            }
        }

        public Deck Deck
        {
            get
            {
                return m_deckSelection.SelectedDeck;
            }
        }

        public god God
        {
            get
            {
                return m_godSelection.God;
            }
        }

		#region MonoBehaviour methods

		protected void Start()
        {
            // Buttons and child widgets just forward their events through this screen's events.
            // The exception is deck deletion, which asks for confirmation first.
            m_custoButton.onClick.AddListener(() => { this.OnCustoClick.SafeInvoke(); });
            m_playButton.onClick.AddListener(() => { OnPlayClick.SafeInvoke(); });
            m_returnButton.onClick.AddListener(() => { OnReturnClick.SafeInvoke(); });
            m_godSelection.OnGodSelected += OnGodSelected;
            m_deckSelection.OnDeckSelected += onDeckSelected;
            m_deckSelection.OnCreateClick += () => { OnCreateDeckClick.SafeInvoke(); };
            m_deckSelection.OnEditClick += (Deck d) => { OnEditDeckClick.SafeInvoke(d); };
            m_deckSelection.OnUnlockGodClick += (d) => { OnUnlockGod.SafeInvoke(d); };
            m_deckSelection.OnDeleteClick += (d) =>
            {
                PopupInfoUI popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_DELETE),
                    GameSingleton.GetText(i18nTextKey.DECK_WARNING_DELETE_VALIDATION),
                    d.Name,
                    GameSingleton.GetText(i18nTextKey.UI_YES),
                    GameSingleton.GetText(i18nTextKey.UI_NO));
                // OnDeleteDeck is raised only from the popup's Yes action, while No just closes
                // the popup.
                popup.setOnYesAction(() =>
                {
                    OnDeleteDeck.SafeInvoke(d);
                    popup.Close();
                });
                popup.setOnNoAction(() =>
                {
                    popup.Close();
                });
            };
            m_gameTypeSelection.OnGameTypeSelected += onGameTypeSelected;

            // The play button needs an EventListener. Hovering it while disabled shows the info
            // panel, whose text updatePlayButtonVisibility sets to the reason.
            EventListener eventListener = m_playButton.GetComponent<EventListener>();
            eventListener.onPointerEnter += (PointerEventData e) => m_playInfo.SetActive(m_playButton.interactable == false);
            eventListener.onPointerExit += (PointerEventData e) => m_playInfo.SetActive(false);
            m_playInfo.SetActive(false);
            updatePlayButtonVisibility();
            // Re-checked after the opening animation, because the button stays disabled while
            // hasFinishedOpening is false.
            OnOpenComplete += updatePlayButtonVisibility;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // The Cancel shortcut is registered only while the screen is enabled, paired with the
            // Unregister in OnDisable.
            ShortcutManager.Register(Shortcut.Cancel, CallShortCut);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            ShortcutManager.Unregister(Shortcut.Cancel, CallShortCut);
        }

        bool CallShortCut(Shortcut shortcut)
        {
            OnReturnClick.SafeInvoke();
            // Returns true only when a return handler is attached.
            return OnReturnClick != null;
        }

        #endregion MonoBehaviour methods

        #region public functions

        public void setRank(int rank, long ranking)
        {
            // The label text comes from the static RankPictos.getRank, and the icon comes from
            // this screen's RankPictos asset.
            m_rankText.text = RankPictos.getRank(rank, ranking);
            m_rankImage.sprite = m_rankPictos.getSprite(rank);
        }

        public void setGameType(GameType gameType)
        {
            m_gameTypeSelection.setGameType(gameType);
            // Rank icon visibility is refreshed here as well, since the icon shows only for
            // RANDOM_RANKED.
            UpdateRankVisibility();
        }

        public void RefreshGodList()
        {
            m_waitingForAvailableGod = false;
            updateWaitInfoVisibility();
            // Detached while the list is rebuilt and a god is chosen in code, so OnGodSelected and
            // OnGodSelection don't fire for it; the previews and deck list are updated directly
            // instead.
            m_godSelection.OnGodSelected -= OnGodSelected;
            // Each god is paired with whether the provider reports its preco deck unlocked.
            m_godSelection.SetGodsList(OmgMain.DeckConfiguration.AvailableGods, (god g) => m_decksProvider.IsPrecoDeckUnlocked(g));
            // With the deck list still pending, choosing a god is left to RefreshDeckList.
            if (!m_waitingForDeckList)
            {
                m_godSelection.setSelectedGod(getLastSelectedGod());
                updateGod(m_godSelection.God);
                updateDeckList(m_godSelection.God);
            }
            m_godSelection.OnGodSelected += OnGodSelected;
        }

        public void RefreshDeckList()
        {
            m_waitingForDeckList = false;

            updateWaitInfoVisibility();
            // A god is picked here only if none is selected yet, which keeps any earlier choice.
            if (m_godSelection.God == god.None)
            {
                m_godSelection.OnGodSelected -= OnGodSelected;
                m_godSelection.setSelectedGod(getLastSelectedGod());
                m_godSelection.OnGodSelected += OnGodSelected;
                updateGod(m_godSelection.God);
            }
            // The list stays hidden if the god list hasn't arrived yet; RefreshGodList fills it
            // then.
            updateDeckList(m_godSelection.God);

            StartCoroutine(Tutorial());
        }

        #endregion public functions

        #region private functions

        void updateDeckList(god god)
        {
            // Pending data or no god hides the deck picker and returns before the play button
            // check.
            if (god == god.None || m_waitingForDeckList || m_waitingForAvailableGod)
            {
                m_deckSelection.gameObject.SetActive(false);
                return;
            }
            // Detached so that setSelectedDeck below doesn't re-enter onDeckSelected; the deck is
            // saved explicitly instead.
            m_deckSelection.OnDeckSelected -= onDeckSelected;

            Deck precoDeck = OmgMain.DeckConfiguration.GetDeckPreset(god);

            // A god without a preset deck gets no deck list and no selection.
            if (precoDeck != null)
            {
                m_deckSelection.setDeckList(m_decksProvider, god);
                m_deckSelection.gameObject.SetActive(true);
                Deck deck = getLastSelectedDeck(god);
                m_deckSelection.setSelectedDeck(deck);
                SetLastSelectedDeck(deck);
            }
            else
            {
                m_deckSelection.setDeckList(null, god);
                m_deckSelection.gameObject.SetActive(false);
                m_deckSelection.setSelectedDeck(null);
                Debug.LogError("[MatchmakingUI] no deck preco for god : " + god);
            }
            // Play state follows the newly selected deck, or its absence.
            updatePlayButtonVisibility();
            m_deckSelection.OnDeckSelected += onDeckSelected;
        }

        /// <summary>
        /// Falls back to Iop when the remembered deck id no longer matches a deck in the
        /// profile.
        /// </summary>
        god getLastSelectedGod()
        {
            // Returns None while decks are pending; RefreshDeckList picks again whenever the god
            // is still None.
            if(m_waitingForDeckList)
            {
                return god.None;
            }

            Deck deck = OmgMain.PlayerProfile.GetDeck(GetLastSelectedDeckId());

            if (deck != null)
            {
                return deck.God;
            }
            return god.Iop;
        }

        /// <summary>
        /// Picks in order: the remembered deck for this god if it still exists and belongs to it,
        /// else the god's preset deck, else its first custom deck, else null. A remembered id that
        /// now resolves to another god's deck is skipped.
        /// </summary>
        Deck getLastSelectedDeck(god god)
        {
            Deck lastDeckSelected = OmgMain.PlayerProfile.GetDeck(GetLastSelectedDeckIdByGod(god));

            if (lastDeckSelected != null && lastDeckSelected.God == god)
            {
                return lastDeckSelected;
            }

            Deck prefoDeck = OmgMain.DeckConfiguration.GetDeckPreset(god);
            if (prefoDeck != null)
            {
                return prefoDeck;
            }

            Deck customDeck = m_decksProvider.GetCustomDecksFor(god).FirstOrDefault();

            if (customDeck != null)
            {
                return customDeck;
            }
            return null;
        }

        void updateWaitInfoVisibility()
        {
            m_waitInfo.SetActive(m_waitingForDeckList || m_waitingForAvailableGod);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: pending data or unfinished opening, a
        /// locked preset deck (these two also hide the game type), no deck, then an invalid deck.
        /// Only the last two write the hover info text. Play is enabled only when every check
        /// passes.
        /// </summary>
        void updatePlayButtonVisibility()
        {
            if(m_waitingForDeckList || m_waitingForAvailableGod || !hasFinishedOpening)
            {
                m_gameTypeSelection.setVisible(false);
                ButtonPlayInteractable(false);
                return;
            }

            if (!m_decksProvider.IsPrecoDeckUnlocked(m_godSelection.God))
            {
                ButtonPlayInteractable(false);
                m_gameTypeSelection.setVisible(false);
                return;
            }
            m_gameTypeSelection.setVisible(true);

            if (m_deckSelection.SelectedDeck == null)
            {
                ButtonPlayInteractable(false);
                m_playInfoText.text = GameSingleton.GetText(i18nTextKey.MATCHMAKING_PLAY_NO_DECK_SELECTED);
                return;
            }

            DeckValidator.DeckValidity invalidityReason = DeckValidator.IsDeckValid(m_deckSelection.SelectedDeck);
            if (invalidityReason != DeckValidator.DeckValidity.Valid)
            {
                ButtonPlayInteractable(false);
                m_playInfoText.text = GameSingleton.GetText(i18nTextKey.MATCHMAKING_PLAY_DECK_NOT_VALID);
                return;
            }

            ButtonPlayInteractable(true);
        }

        void UpdateRankVisibility()
        {
            m_rankImage.gameObject.SetActive(GameType == GameType.RANDOM_RANKED);
        }

        public void ButtonPlayInteractable(bool interactable)
        {
            // Skipping unchanged values means the particle and sound play only when the button
            // switches from disabled to enabled.
            if (m_playButton.interactable == interactable)
            {
                return;
            }
            m_playButton.interactable = interactable;

            // No effects play while the button is inactive in the hierarchy.
            if (interactable && m_playButton.gameObject.activeInHierarchy)
            {
                m_playParticleActivation.Play();
                ParticlePlayButtonSound.SafeInvoke();
            }
        }

        void OnGodSelected(god god)
        {
            // For a user pick, the deck list updates first so Play is evaluated for the new god,
            // then the previews, then the outward event.
            updateDeckList(god);
            updateGod(god);
            OnGodSelection.SafeInvoke(god);
        }

        void onDeckSelected(Deck deck)
        {
            updatePlayButtonVisibility();
            // Every deck choice that reaches this handler is saved through SetLastSelectedDeck.
            SetLastSelectedDeck(deck);
        }

        void onGameTypeSelected(GameType gameType)
        {
            UpdateRankVisibility();
            OnGameTypeSelected.SafeInvoke(gameType);
        }

        void updateGod(god god)
        {
            // Locked gods still get both previews, but the customisation button is hidden and the
            // pedestal is grayed out.
            bool unlocked = m_decksProvider.IsPrecoDeckUnlocked(god);

            CustomisationDictionary customisationDico = OmgMain.CustomisationDictionary;

            // Both previews prepare with BeforeSwitch, load independently and call
            // onUpdateGodFinished when done, so they can switch together.
            m_godCustoPreview.BeforeSwitch();
            // Customisations are looked up from the god's stored pedestal and trophy choices. The
            // as casts give null if a stored entry is of another kind.
            m_godCustoPreview.setInfo(god,
                customisationDico.GetCustomisation(PlayerPreferences.GetSelectedCusto(god, custoType.Pedestal)) as PedestalCustomisation,
                customisationDico.GetCustomisation(PlayerPreferences.GetSelectedCusto(god, custoType.Trophy)) as TrophyCustomisation,
                onUpdateGodFinished);

            m_godPreview.BeforeSwitch();
            m_godPreview.setInfo(god, unlocked, onUpdateGodFinished);

            if (unlocked)
            {
                m_custoButton.gameObject.SetActive(true);
                m_godCustoPreview.setGrayscale(false);
            }
            else
            {
                m_custoButton.gameObject.SetActive(false);
                m_godCustoPreview.setGrayscale(true);
            }
        }

        void onUpdateGodFinished()
        {
            // Runs after each preview loads. A call that still finds one preview loading does
            // nothing, and the call that sees both loaded switches both.
            if (m_godPreview.IsLoaded && m_godCustoPreview.IsLoaded)
            {
                m_godCustoPreview.Switch();
                m_godPreview.Switch();
            }
        }

        IEnumerator Tutorial()
        {
            // Hints start only after the opening animation, and only in matchmaking mode.
            while (!hasFinishedOpening)
            {
                yield return null;
            }

            if(!IsMatchmaking)
            {
                yield break;
            }

            // At most one training hint runs. The training-fight tooltip comes first, and once
            // that block is done, the return button is highlighted for the follow-up block.
            if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.TrainingFight) == false)
            {
                TutoHelper.UnlockTutoBlock(TutorialBlock.TrainingFight);
                m_gameTypeSelection.HighlightTrainingButton(true);
                TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_MATCHMAKING_TRAIN),
                    m_gameTypeSelection.TrainingButton.GetComponent<RectTransform>(),
                    new Vector2(0.5f, 1.0f),
                    new Vector2(0, 0),
                    true,
                    null,
                    new TutoTooltipUI.DisplayParams(null, int.MinValue, TutoTooltipUI.ScreenDisplayId.MatchMakingTaining));
            }
            else if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.TrainingFightDone) == false)
            {
                TutoHelper.UnlockTutoBlock(TutorialBlock.TrainingFightDone);
                m_returnButton.Highlightable(true);
            }

            // Independently of the training blocks, the buy-god hint hooks into god selection
            // until it is shown.
            if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.MatchmakingBuyGod) == false)
            {
                m_godSelection.OnGodSelected += TutoOnGodSelected;
            }
        }

        void TutoOnGodSelected(god god)
        {
            // Unlocked gods are ignored, so the hint waits for a locked one.
            if (OmgMain.PlayerProfile.IsPrecoDeckUnlocked(god))
            {
                return;
            }



            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_MATCHMAKING_PLAY_GOD),
               m_deckSelection.DeckPrecoSlot.GetComponent<RectTransform>(),
               new Vector2(0, 0.5f),
               new Vector2(0, 0),
               true,
               null,
               new TutoTooltipUI.DisplayParams(null, int.MinValue, TutoTooltipUI.ScreenDisplayId.MatchMakingTaining));

            // The block is marked done and the handler is unsubscribed, so the hint doesn't show
            // again.
            TutoHelper.UnlockTutoBlock(TutorialBlock.MatchmakingBuyGod);

            m_godSelection.OnGodSelected -= TutoOnGodSelected;
        }
        #endregion private functions

        public void HideReturnButton(bool hide = true)
        {
            // Defaults to hiding. The IsMatchmaking setter also toggles this button, so whichever
            // runs last decides.
            m_returnButton.gameObject.SetActive(!hide);
        }
    }
