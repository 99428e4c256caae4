/*
 * Runs the main menu as one state of the main state machine. Enter loads six UI bundles, creates
 * the main menu UI, looks up the quest manager UI and wires the quest, global, player-profile and
 * UI events, then opens the menu and starts the guest-validation, overlay and shop-loading flows.
 * Overlays take turns under the IsDisplayingOverlay guard: a quest reward display first, then a
 * compensation summary when the version is out of date, then the single tutorial hint chosen by
 * InitUiFromTutorialStep. Menu buttons move to other states through Goto. Terminate removes the
 * subscriptions, stops coroutines, cancels shop loading, unloads the bundles and closes the UIs,
 * with the main menu closed last.
 */
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;
using Assets.Code.Chat;
using Assets.Code.Core.Haapi;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.UI;
using Assets.Code.Game.UI.Collection;
using Assets.Code.Game.UI.Dungeon;
using Assets.Code.Game.UI.Login;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.Main {

    public class MainMenuState : MainStateBehaviour {
        /// <summary>
        /// Name of a friend to offer a rematch to. Enter reads it once and then sets it to null, so
        /// each assignment produces at most one proposal.
        /// </summary>
        private string m_rematchWithName = string.Empty;
        private MainMenuUI m_ui = null;
        private QuestManagerUI m_questManagerUI;
        private CompensationSummaryUI m_compensationSummaryUI;
        /// <summary>
        /// Replaced by a new loader on every shop refresh. Terminate cancels whichever loader is
        /// current.
        /// </summary>
        private HaapiShopLoader m_haapiShopLoader;
        /// <summary>
        /// Created by InitValidateGuest only for guest or external accounts. Terminate disposes it
        /// and closes its UI.
        /// </summary>
        private ValidateGuest m_validateGuest;

        #region Interface
        /// <summary>
        /// Write-only. Enter reads the value after the menu opens to decide whether to show a
        /// re-challenge notification.
        /// </summary>
        public string RematchProposalWith {
            set { m_rematchWithName = value; }
        }
        #endregion

        public override IEnumerator Enter() {
            // Subscribed before any yield; changes made while bundles load are picked up by
            // LaunchNextOverlay once the UI exists. Terminate removes both handlers.
            OmgMain.PlayerProfile.OnTutorialStepUpdate += OnTutorialStepUpdate;
            OmgMain.PlayerProfile.OnTutorialBlockUnlock += OnTutorialBlockUnlock;

            // The top bar is optional. Its currency count is shown and its game menu is switched
            // to the menu state only when it exists.
            UICreator uiCreator = UICreator.Instance;
            if (uiCreator.TopUI) {
                uiCreator.TopUI.CurrencyCount.Hide = false;
                uiCreator.TopUI.GameMenu.setState(GameMenuUI.State.Menu);
            }
            uiCreator.SetChatActive(true);

            // The bundles load one after another, before the main menu UI is created. Terminate
            // unloads the same six.
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.NewsUI);
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.LadderUI);
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.KrosmicWheelUI);
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.QuestSummaryUI);
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.SpecialPackUI);
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.CompensationSummaryUI);

            // The main menu UI is created and awaited, then fetched by key. The quest manager UI
            // is only looked up, not created, and RegisterQuestEvents needs it to be non-null.
            yield return uiCreator.CreateUIAsync<MainMenuUI>(ResourcesLoader.UIMenu.MainMenuUI, UICreator.CanvasLevel.Standard);
            m_ui = uiCreator.GetUI<MainMenuUI>(ResourcesLoader.UIMenu.MainMenuUI);
            m_questManagerUI = uiCreator.GetUI<QuestManagerUI> (ResourcesLoader.UIMenu.QuestManagerUI);

            RegisterQuestEvents();

            RegisterGlobalEvents();
            RegisterPlayerProfileEvents();
            // Re-runs the profile subscriptions whenever a profile is loaded. Terminate removes
            // this handler only when m_ui was set, which matches Enter, since this line runs only
            // after m_ui is assigned.
            OmgMain.OnPlayerProfileLoaded += RegisterPlayerProfileEvents;

            // setInfo fills the UI before the click handlers are wired. DispatchOnUpdateQuests
            // then sends the current quest state through OnQuestUpdateQuests, which needs both
            // m_ui and m_questManagerUI to be assigned already.
            m_ui.setInfo();
            RegisterUIEvents();
            OmgMain.QuestManager.DispatchOnUpdateQuests();
            // Waits one frame between filling the UI and opening it.
            yield return null;

            m_ui.Open();
            // The re-challenge is offered only when the stored name matches a chat friend.
            // Accepting sends a challenge to that friend's displayed name, and declining does
            // nothing. The name is cleared whether or not a friend was found.
            if (!string.IsNullOrEmpty(m_rematchWithName)) {
                ChatUser user = OmgMain.Chat.GetFriend(m_rematchWithName);
                if (user != null) {
                    UICreator.Instance.GetUI<Art.UI.NewUI.Code.Chat.Notifications.NotificationUI>(ResourcesLoader.UIMenu.NotificationUI).AddReDefyProposal(user,
                        () => {
                            OmgMain.Challenge.ChallengeRequested(user.DisplayedName);
                        },
                        () => { },
                        null);
                }

                m_rematchWithName = null;
            }

            // These run after Open but do not wait for it to finish. The guest-validation
            // coroutine, the shop loader coroutine and every tutorial coroutine that
            // LaunchNextOverlay may start each wait for m_ui.hasFinishedOpening before acting.
            InitValidateGuest();
            LaunchNextOverlay();
            LoadHaapiShop();

            // A push destination of "shop" sends the player straight to the shop's booster tab
            // once the menu is set up.
            string pushDestination = SocialManager.GetPushDestination();
            if (pushDestination == "shop") {
                ShopModel.ShopOpenState = ShopModel.State.Booster;
                Goto<ShopState>();
            }
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState) {
            OmgMain.PlayerProfile.OnTutorialStepUpdate -= OnTutorialStepUpdate;
            OmgMain.PlayerProfile.OnTutorialBlockUnlock -= OnTutorialBlockUnlock;
            if (m_questManagerUI != null) {
                UnregisterQuestEvents();
                m_questManagerUI = null;
            }

            UnregisterGlobalEvents();
            UnregisterPlayerProfileEvents();
            UnregisterWheelEvents();

            // Closes the tutorial tooltip and stops every coroutine started on this behaviour.
            // This keeps pending tutorial, guest and shop coroutines from resuming after the state
            // is left.
            TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL);
            StopAllCoroutines();

            if (m_haapiShopLoader != null) {
                m_haapiShopLoader.Cancel();
                m_haapiShopLoader = null;
            }

            // The ValidateGuest object is disposed first, and the close of its UI is then awaited.
            if (m_validateGuest != null) {
                m_validateGuest.Dispose();
                yield return CloseUI(m_validateGuest.UI, transition);
                m_validateGuest = null;
            }

            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.NewsUI);
            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.LadderUI);
            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.KrosmicWheelUI);
            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.QuestSummaryUI);
            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.SpecialPackUI);
            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.CompensationSummaryUI);

            // The compensation summary is closed only if one is currently held, and only after the
            // bundles have been unloaded.
            if (m_compensationSummaryUI != null) {
                yield return CloseUI(m_compensationSummaryUI, transition);
                m_compensationSummaryUI = null;
            }

            // The UI handlers and the profile-loaded handler are removed only when the main UI
            // exists, and then the main UI close is awaited.
            if (m_ui != null) {
                UnregisterUIEvents();
                OmgMain.OnPlayerProfileLoaded -= RegisterPlayerProfileEvents;
                yield return CloseUI(m_ui, transition);
            }
        }

        #region Initializers
        /// <summary>
        /// The offerings subscription depends on the offerings manager not being null.
        /// UnregisterGlobalEvents checks the same condition.
        /// </summary>
        private void RegisterGlobalEvents() {
            OmgMain.QuestManager.OnUpdateQuests += OnQuestUpdateQuests;

            if (OmgMain.OfferingsManager != null) {
                OmgMain.OfferingsManager.OnOfferingStateChanged += OnOfferingCounterUpdate;
            }
        }

        private void UnregisterGlobalEvents() {
            OmgMain.QuestManager.OnUpdateQuests -= OnQuestUpdateQuests;

            if (OmgMain.OfferingsManager != null) {
                OmgMain.OfferingsManager.OnOfferingStateChanged -= OnOfferingCounterUpdate;
            }
        }

        /// <summary>
        /// Assumes m_ui is already set, because the booster handler is taken from it. The
        /// leaderboard handlers attach to the profile's LeaderboardsManager.
        /// </summary>
        private void RegisterPlayerProfileEvents() {
            OmgMain.PlayerProfile.OnBoosterCountUpdate += m_ui.updateBoosters;
            OmgMain.PlayerProfile.OnCardCollectionUpdate += OnCardsUpdate;
            OmgMain.PlayerProfile.OnWheelTokensUpdate += OnWheelTokensUpdate;

            OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderBoardEntries += OnLeaderBoardEntries;
            OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderBoardPersonalEntry += OnLeaderBoardPersonalEntry;
            OmgMain.PlayerProfile.OnWheelReward += OnRunWheelEvent;
            OmgMain.PlayerProfile.OnVersionModification += OnVersionModification;
        }

        /// <summary>
        /// Also removes RefreshShopArticle, which OnHaapiShopLoaded adds only when the starter-pack
        /// article exists. Removing a handler that was never added leaves a C# event unchanged.
        /// </summary>
        private void UnregisterPlayerProfileEvents() {
            if (m_ui != null) {
                OmgMain.PlayerProfile.OnBoosterCountUpdate -= m_ui.updateBoosters;
            }
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= OnCardsUpdate;
            OmgMain.PlayerProfile.OnWheelTokensUpdate -= OnWheelTokensUpdate;
            OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete -= RefreshShopArticle;

            OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderBoardEntries -= OnLeaderBoardEntries;
            OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderBoardPersonalEntry -= OnLeaderBoardPersonalEntry;
            OmgMain.PlayerProfile.OnWheelReward -= OnRunWheelEvent;
            OmgMain.PlayerProfile.OnVersionModification -= OnVersionModification;
        }


        /// <summary>
        /// Every handler added here is removed in UnregisterUIEvents. A C# event keeps duplicate
        /// handlers, so this should run once per Enter.
        /// </summary>
        private void RegisterUIEvents() {
            m_ui.OnDungeonClick += OnDungeonClick;
            m_ui.OnDraftClick += onDraftClick;
            m_ui.OnPlayClick += onPlayClick;
            m_ui.OnCollectionClick += onCollectionClick;
            m_ui.OnBoosterSummaryClick += onBoosterSummaryClick;
            m_ui.OnShopClick += onShopClick;
            m_ui.OnKrosmicWheelDisplayed += onKrosmicWheelDisplayed;
            m_ui.OnOfferingsClick += onOfferingsClick;
            m_ui.onValidateGuestRequest += OpenValidateGuestWindow;
        }

        private void UnregisterUIEvents() {
            if (m_ui != null) {
                m_ui.OnDungeonClick -= OnDungeonClick;
                m_ui.OnDraftClick -= onDraftClick;
                m_ui.OnPlayClick -= onPlayClick;
                m_ui.OnCollectionClick -= onCollectionClick;
                m_ui.OnBoosterSummaryClick -= onBoosterSummaryClick;
                m_ui.OnShopClick -= onShopClick;
                m_ui.OnKrosmicWheelDisplayed -= onKrosmicWheelDisplayed;
                m_ui.OnOfferingsClick -= onOfferingsClick;
                m_ui.onValidateGuestRequest -= OpenValidateGuestWindow;
            }
        }

        /// <summary>
        /// Called from onKrosmicWheelDisplayed, so the run handler is attached only after the wheel
        /// has been shown. For the same reason, UnregisterWheelEvents checks the wheel for null.
        /// </summary>
        private void RegisterWheelEvents() {
            m_ui.KrosmicWheel.OnKrosmicWheelRun += onKrosmicWheelRun;
        }

        private void UnregisterWheelEvents() {
            if (m_ui != null && m_ui.KrosmicWheel != null) {
                m_ui.KrosmicWheel.OnKrosmicWheelRun -= onKrosmicWheelRun;
            }
        }

        private void RegisterQuestEvents() {
            m_questManagerUI.OnDisplayStarted += onQuestRewardDisplayStarted;
            m_questManagerUI.OnDisplayFinished += onQuestRewardDisplayFinished;
        }

        private void UnregisterQuestEvents() {
            if (m_questManagerUI != null) {
                m_questManagerUI.OnDisplayStarted -= onQuestRewardDisplayStarted;
                m_questManagerUI.OnDisplayFinished -= onQuestRewardDisplayFinished;
            }
        }

        #endregion

        #region Callbacks - Global events
        /// <summary>
        /// Leaderboard data that arrives while there is no ladder UI is dropped.
        /// </summary>
        private void OnLeaderBoardEntries(LeaderboardTypes type, IList<LeaderboardEntryData> entries) {
            if (m_ui.LadderUI == null) {
                return;
            }

            m_ui.LadderUI.setLadder(type, entries);
        }

        private void OnLeaderBoardPersonalEntry(LeaderboardTypes type, LeaderboardEntryData entry) {
            if (m_ui.LadderUI == null) {
                return;
            }

            m_ui.LadderUI.setPersonnalLadder(type, entry);
        }

        /// <summary>
        /// A tutorial step or block change re-runs hint selection only when both UIs exist and no
        /// overlay is showing. Otherwise LaunchNextOverlay reaches the same selection when the
        /// overlay ends.
        /// </summary>
        private void OnTutorialStepUpdate(TutorialStep tutorialStep) {
            if (m_ui != null && m_questManagerUI != null && !IsDisplayingOverlay) {
                InitUiFromTutorialStep();
            }
        }

        private void OnTutorialBlockUnlock(TutorialBlock block) {
            if (m_ui != null && m_questManagerUI != null && !IsDisplayingOverlay) {
                InitUiFromTutorialStep();
            }
        }

        private void OnWheelTokensUpdate(uint wheelTokens, uint previous, bool fromReward) {
            m_ui.updateKrosmicToken();
        }

        private void OnOfferingCounterUpdate(OfferingId offeringId, OfferingStatus newStatus) {
            m_ui.updateOfferingsCounter();
        }

        /// <summary>
        /// Uses the same test as LaunchNextOverlay: nothing is displaying, the tutorial is done,
        /// and the version manager is initialized but not up to date.
        /// </summary>
        private void OnVersionModification()
        {
            if (!IsDisplayingOverlay &&
                OmgMain.PlayerProfile.TutoStep == TutorialStep.TutoDone &&
                OmgMain.PlayerProfile.VersionManager.Initialized &&
                !OmgMain.PlayerProfile.VersionManager.IsUpToDate)
            {
                OpenCompensationSummaryUI();
            }
        }
        #endregion

        #region Callbacks - Overlays
        /// <summary>
        /// Should not be called inside OnQuestUpdateQuests to avoid inifinite loop on QuestManagerUI.CheckQuests()
        /// </summary>
        private void LaunchNextOverlay()
        {
            // A running quest reward display has priority. When it finishes,
            // onQuestRewardDisplayFinished calls this method again.
            if (m_questManagerUI.Running) {
                return;
            }

            // If the version is out of date and the tutorial is done, the compensation summary
            // opens. If it is out of date during the tutorial, the version is marked as seen and
            // the chain is evaluated again instead of showing the summary. If it is up to date, a
            // tutorial hint is chosen.
            var versionManager = OmgMain.PlayerProfile.VersionManager;
            if (versionManager.Initialized && !versionManager.IsUpToDate)
            {
                if (OmgMain.PlayerProfile.TutoStep == TutorialStep.TutoDone)
                {
                    OpenCompensationSummaryUI();
                }
                else
                {
                    versionManager.MarkAsSeen();
                    LaunchNextOverlay();
                }
            }
            else
            {
                InitUiFromTutorialStep();
            }
        }

        private void OpenCompensationSummaryUI()
        {
            if (IsDisplayingOverlay)
            {
                return;
            }

            // Freezes the quest manager UI and clears the tutorial highlights before the summary
            // appears. OnCompensationSummaryClose lifts the freeze.
            m_questManagerUI.Freezed = true;
            CleanMainTuto();
            m_compensationSummaryUI = UICreator.Instance.CreateUIImmediate<CompensationSummaryUI>(
                ResourcesLoader.UIMenu.CompensationSummaryUI, false, UICreator.CanvasLevel.Middle);
            m_compensationSummaryUI.Init();
            m_compensationSummaryUI.Open();
            // The close handler destroys the summary, marks the version as seen and continues the
            // overlay chain.
            m_compensationSummaryUI.OnCloseComplete += OnCompensationSummaryClose;
        }

        private void OnCompensationSummaryClose()
        {
            Destroy(m_compensationSummaryUI);
            OmgMain.PlayerProfile.VersionManager.MarkAsSeen();
            m_questManagerUI.Freezed = false;
            LaunchNextOverlay();
        }

        /// <summary>
        /// True while quest rewards are displaying or a compensation summary is held. It gates the
        /// compensation summary itself and the later tutorial hints.
        /// </summary>
        private bool IsDisplayingOverlay
        {
            get
            {
                return m_questManagerUI.Running || m_compensationSummaryUI != null;
            }
        }
        #endregion

        #region Callbacks - PlayerProfile
        /// <summary>
        /// Card changes can make the recycling hint eligible. For that reason, hint selection is
        /// re-run on each card change until the Recycling block is done.
        /// </summary>
        private void OnCardsUpdate() {
            m_ui.UpdateCollectionModificationsCounter();

            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Recycling) && !IsDisplayingOverlay) {
                InitUiFromTutorialStep();
            }
        }
        #endregion

        #region Tutorial
        /// <summary>
        /// Shows the wheel button when the player has tokens or has finished the wheel block. It
        /// then picks at most one hint, and the first match wins: dungeon unlock, draft unlock,
        /// wheel intro flag, dailies intro flag, or else one of first booster, training fight,
        /// shop, recycling or guest validation. Example: rank below both unlock levels, no wheel
        /// tokens, step value below 14, first booster done, training fight not done gives
        /// TrainingFight, which highlights the play button.
        /// </summary>
        private void InitUiFromTutorialStep() {
            bool displayKrosmicWheel = OmgMain.PlayerProfile.WheelTokens > 0 ||
                                       OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.KrosmicWheel);
            m_ui.WheelButton.gameObject.SetActive(displayKrosmicWheel);

            // unlock dungeons
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.UnlockDungeon) &&
                OmgMain.PlayerProfile.PlayerRank.Level >= TutoHelper.UNLOCK_DUNGEON_LEVEL) {
                StartCoroutine(m_ui.TutoUnlockDungeon());
            }
            // unlock draft
            else if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.UnlockDraft) &&
                     OmgMain.PlayerProfile.PlayerRank.Level >= TutoHelper.UNLOCK_DRAFT_LEVEL) {
                StartCoroutine(m_ui.TutoUnlockDraft());
            }
            // krosmic wheel intro offering
            else if (OmgMain.PlayerProfile.WheelTokens > 0 &&
                        !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.KrosmicWheel)) {
                m_ui.CanLaunchKrosmicWheelTuto = true;
            }
            // dailies_intro
            else if ((int)OmgMain.PlayerProfile.TutoStep >= 14 &&
                        !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.DailyQuests)) {
                m_ui.CanLaunchDailiesTuto = true;
            }
            else {
                TutorialBlock nextBlock;
                if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster) &&
                    OmgMain.PlayerProfile.TotalBoosters > 0) {
                    nextBlock = TutorialBlock.FirstBooster;
                }
                else if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.TrainingFight)) {
                    nextBlock = TutorialBlock.TrainingFight;
                }
                else if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.ShopWithKama) &&
                            OmgMain.PlayerProfile.Kamas >= 200) {
                    nextBlock = TutorialBlock.ShopWithKama;
                }
                else if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.DraftLeaved) &&
                         !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Recycling)) {
                    // If the card list is not loaded yet, it is requested and selection stops
                    // here. OnCardsUpdate re-runs the selection when the collection changes.
                    if (OmgMain.PlayerProfile.Cards == null) {
                        OmgMain.PlayerProfileSynchroFrame.ListCardsCmd();
                        return;
                    }

                    // The recyclable value must be positive and, together with the player's
                    // fragments, reach the price of a common card. Example: recycle value 30 plus
                    // 20 fragments against a price of 40 qualifies. A recycle value of 0 never
                    // does.
                    int totalRecycleValue = RecycleHelper.TotalRecycleValue();
                    if (totalRecycleValue > 0 &&
                        totalRecycleValue + OmgMain.PlayerProfile.Fragments >= OmgMain.DeckConfiguration.GetBuyingPrice(CardRarity.Common)) {
                        nextBlock = TutorialBlock.Recycling;
                    }
                    else {
                        return;
                    }
                }
                else if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.ValidateGuest) &&
                         OmgMain.PlayerProfile.IsGuestOrExternal) {
                    nextBlock = TutorialBlock.ValidateGuest;
                }
                else {
                    return;
                }

                // Only these five hints wait for overlays to end. The four branches above run
                // regardless of overlays.
                if (IsDisplayingOverlay) {
                    return;
                }

                switch (nextBlock) {
                    case TutorialBlock.FirstBooster:
                        StartCoroutine(TutoFirstBooster());
                        break;
                    case TutorialBlock.ShopWithKama:
                        StartCoroutine(TutoShopWithKamas());
                        break;
                    case TutorialBlock.TrainingFight:
                        StartCoroutine(TutoTrainingFight());
                        break;
                    case TutorialBlock.Recycling:
                        StartCoroutine(TutoRecycling());
                        break;
                    case TutorialBlock.ValidateGuest:
                        StartCoroutine(OpenValidateGuestWindowCoroutine());
                        break;
                }
            }
        }

        /// <summary>
        /// Each tutorial coroutine first waits for the main UI to finish opening, because Enter may
        /// start it right after Open.
        /// </summary>
        private IEnumerator TutoShopWithKamas() {
            while (!m_ui.hasFinishedOpening) {
                yield return null;
            }

            m_ui.HighlightShopButton(true);
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_GOTO_SHOP), m_ui.GetShopButtonTransform(), new Vector2(0f, 0.5f), new Vector2(0f, 0f), false);
        }

        private IEnumerator TutoFirstBooster() {
            while (!m_ui.hasFinishedOpening) {
                yield return null;
            }

            // Opening the booster summary then runs CleanMainTuto.
            m_ui.OnBoosterSummaryClick += CleanMainTuto;
            m_ui.HighlightBoostersButton(true);

            // The tooltip goes one sibling index above the main menu UI, so it renders over the
            // menu.
            int siblingIndex = m_ui.transform.GetSiblingIndex() + 1;

            TutoTooltipUI.DisplayParams param = new TutoTooltipUI.DisplayParams(null, siblingIndex);
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_OPEN_YOUR_FIRST_BOOSTER), m_ui.GetBoostersButtonTransform(), new Vector2(0.5f, 1f), new Vector2(0f, 0f), false, null, param);
        }

        private IEnumerator TutoTrainingFight() {
            while (!m_ui.hasFinishedOpening) {
                yield return null;
            }

            m_ui.HighlightPlayButton(true);
        }

        private IEnumerator TutoRecycling() {
            while (!m_ui.hasFinishedOpening) {
                yield return null;
            }

            m_ui.OnCollectionClick += CleanMainTuto;
            m_ui.HighlightCollectionButton(true);
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_RECYCLE_HIGHLIGHT), m_ui.GetCollectionButtonTransform(), new Vector2(1f, 0.5f), new Vector2(0f, 0f), false, null, null, TutoTooltipUI.Priority.NORMAL);
        }

        /// <summary>
        /// Detaches the hint handlers from the play, collection and shop buttons, removes their
        /// highlights and closes the current tooltip. Overlays call it so hints do not remain under
        /// them.
        /// </summary>
        private void CleanMainTuto() {
            m_ui.OnPlayClick -= CleanMainTuto;
            m_ui.OnCollectionClick -= CleanMainTuto;
            m_ui.OnShopClick -= CleanMainTuto;
            m_ui.HighlightPlayButton(false);
            m_ui.HighlightCollectionButton(false);
            m_ui.HighlightShopButton(false);
            TutoTooltipUI.CloseCurrent();
        }

        /// <summary>
        /// The external flag is passed on as the steam argument of the coroutine.
        /// </summary>
        private void InitValidateGuest() {
            if (OmgMain.PlayerProfile.IsGuestOrExternal) {
                m_validateGuest = new ValidateGuest();
                StartCoroutine(InitValidateGuestCoroutine(OmgMain.PlayerProfile.IsExternal));
            }
        }

        private IEnumerator InitValidateGuestCoroutine(bool steam) {
            // wait main ui opened (ui should exists at this point)
            while (!m_ui.hasFinishedOpening) {
                yield return null;
            }

            // Runs the guest validation under the main menu UI's transform and waits for it to
            // complete.
            yield return m_validateGuest.Execute(m_ui.transform, steam, true);
        }

        private void OpenValidateGuestWindow() {
            StartCoroutine(OpenValidateGuestWindowCoroutine());
        }

        /// <summary>
        /// Waits for the ValidateGuest window to finish opening, shows it, and then unlocks the
        /// ValidateGuest tutorial block.
        /// </summary>
        private IEnumerator OpenValidateGuestWindowCoroutine() {
            while (!m_validateGuest.HasFinishedOpening) {
                yield return null;
            }

            m_validateGuest.OpenWindow();
            TutoHelper.UnlockTutoBlock(TutorialBlock.ValidateGuest);
        }

        private void LoadHaapiShop() {
            StartCoroutine(LoadHaapiShopCoroutine());
        }
        private IEnumerator LoadHaapiShopCoroutine() {
            // wait main ui opened (ui should exists at this point)
            while (!m_ui.hasFinishedOpening) {
                yield return null;
            }
            // Created only after the menu has opened. The reference is kept so Terminate can
            // cancel the loader.
            m_haapiShopLoader = new HaapiShopLoader(OnHaapiShopLoaded, OnHaapiShopLoadedError, false);
            m_haapiShopLoader.Run();

        }

        private void OnHaapiShopLoadedError() {
        }

        /// <summary>
        /// The special-pack button appears only when the back-office items contain the starter-pack
        /// key. Only in that case is the order-complete handler attached.
        /// </summary>
        private void OnHaapiShopLoaded() {
            Article article;
            if (OmgMain.PlayerProfile.HaapiShopManager.BackofficeShopItem.TryGetValue("com.pelnerix.krosmaga.starterpack1", out article)) {
                m_ui.DisplaySpecialPackButton(article);
                OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete += RefreshShopArticle;
            }
        }

        /// <summary>
        /// After each completed order, the shop is reloaded, and on success CheckCloseSpecialItem
        /// looks for the starter pack again.
        /// </summary>
        private void RefreshShopArticle(long orderId, Article article) {
            m_haapiShopLoader = new HaapiShopLoader(CheckCloseSpecialItem, null, true);
            m_haapiShopLoader.Run();
        }

        /// <summary>
        /// Once the key is gone, the handler detaches and the button hides. While the key remains,
        /// the handler stays attached to check again after the next order.
        /// </summary>
        private void CheckCloseSpecialItem() {
            if (!OmgMain.PlayerProfile.HaapiShopManager.BackofficeShopItem.ContainsKey("com.pelnerix.krosmaga.starterpack1")) {
                OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete -= RefreshShopArticle;
                m_ui.HideSpecialPackButton();
            }
        }
        #endregion

        #region Callbacks - UI Events
        private void OnDungeonClick() {
            Goto<DungeonState>();
        }

        private void onDraftClick() {
            Goto<DraftState>();
        }

        private void onPlayClick() {
            Goto<MatchMakingState>();
        }

        private void onCollectionClick() {
            // The collection and offerings states receive this state's type as their previous
            // menu, through the state returned by StateMachine.Goto.
            CardCollectionState cardCollectionState = StateMachine.Goto<CardCollectionState>();
            cardCollectionState.AddPreviousMenu(GetType());
        }

        private void onShopClick() {
            ShopModel.ShopOpenState = ShopModel.State.Booster;
            Goto<ShopState>();
        }

        private void onOfferingsClick() {
            OfferingsState offeringsState = StateMachine.Goto<OfferingsState>();
            offeringsState.AddPreviousMenu(GetType());
        }
        #endregion

        #region Krosmic Wheel
        private void onKrosmicWheelDisplayed() {
            RegisterWheelEvents();
        }

        private void onKrosmicWheelRun() {
            // Sends the run command only when at least one token is held. The reward then arrives
            // through OnWheelReward, and OnRunWheelEvent animates it. With zero tokens, the wheel
            // shows its not-enough-token message.
            if (OmgMain.PlayerProfile.WheelTokens > 0) {
                OmgMain.PlayerProfileSynchroFrame.RunWheelCmd();
            }
            else {
                m_ui.KrosmicWheel.DisplayNotEnoughToken();
            }
        }

        private void OnRunWheelEvent(Reward reward) {
            m_ui.KrosmicWheel.Run(reward);
        }
        #endregion

        #region Booster Summary
        private void onBoosterSummaryClick() {
            Goto<ShopOpenBoosterState>();
        }
        #endregion

        #region Quest Reward
        private void onQuestRewardDisplayStarted()
        {
            CleanMainTuto();
        }

        /// <summary>
        /// Ending a quest reward display resumes the overlay chain at its next step.
        /// </summary>
        private void onQuestRewardDisplayFinished()
        {
            LaunchNextOverlay();
        }

        private void OnQuestUpdateQuests(bool dailyResetAvailable)
        {
            m_ui.OnQuestUpdateQuests(dailyResetAvailable);
            // When CheckQuests returns true, the tutorial hints are cleared. The chain resumes
            // later through onQuestRewardDisplayFinished, not from this handler.
            if (m_questManagerUI.CheckQuests())
            {
                CleanMainTuto();
            }
        }
        #endregion
    }
}
