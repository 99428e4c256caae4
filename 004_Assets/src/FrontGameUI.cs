/*
 * Drives the in-fight HUD for both players and chooses between a desktop and a mobile pair of HUD
 * objects when Start runs. Until Start runs, m_currentPlayerHud and m_currentOpponentHud are null,
 * and most members read through them. Start also moves the hand views under the chosen HUDs, sets
 * the action points to zero and hooks pointer triggers for tooltips. Turn methods then toggle
 * desaturation, the timer, the end-turn button and hand folding, and the first SetTurnStart call
 * also runs SetStartOfGame, which registers the graveyard and history click handlers that
 * SetEndOfGame removes. The history and graveyard panels load asynchronously through UICreator,
 * and a coroutine handle field blocks a second open while a load is running.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.Main;
using static Pelnerix.OMG.Games.Common;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;

/// <summary>
/// FrontGameUi
/// </summary>
public class FrontGameUI : AnimatedMenu
{
    #region Attributes

    [SerializeField]
    private CardAnimationController m_cardAnimationController = null;

    [SerializeField]
    private Transform m_fastChatParent = null;

    [SerializeField]
    private Transform m_tooltipParent = null;

    [SerializeField]
    [Header("History")]
    private CardPlayedHistory m_cardPlayedHistory = null;
    [SerializeField]
    private Button m_fullHistoryButton = null;

    [SerializeField]
    [Header("Turn Feedback")]
    private AnimatedMenu m_turnFeedback = null;
    [SerializeField]
    protected Text m_turnFeedbackText = null;

    [SerializeField]
    protected AnimatedMenu m_paTurnInfo = null;
    [SerializeField]
    protected Text m_paTurnInfoText = null;

    [SerializeField]
    [Header("Tuto")]
    private TooltipUI m_tooltipPaGauge = null;
    [SerializeField]
    private AnimatedMenu m_tooltipPaGain = null;

    /// <summary>
    /// In mobile mode Start deactivates this HUD and activates m_playerHudMobile. In desktop mode
    /// it is used without any activation change.
    /// </summary>
    [SerializeField]
    [Header("Mobile")]
    private LocalPlayerHUD m_playerHud;

    [SerializeField]
    private LocalPlayerHUD m_playerHudMobile;

    [SerializeField]
    private PlayerHUD m_opponentHud;

    [SerializeField]
    private PlayerHUD m_opponentHudMobile;

    [SerializeField]
    private Button m_historyButtonMobile;

    /// <summary>
    /// The local HUD picked in Start. It stays null before Start, and every hand, button, timer and
    /// PlayerInfo accessor dereferences it.
    /// </summary>
    private LocalPlayerHUD m_currentPlayerHud;
    private PlayerHUD m_currentOpponentHud;

    /// <summary>
    /// SetEmote assigns this controller to the bubble animator of every emote it attaches.
    /// </summary>
    [SerializeField]
    private RuntimeAnimatorController m_controllerMobile;

    [SerializeField]
    private TooltipUIBigInfo m_tooltipUIBigInfo;

    /// <summary>
    /// SetStartOfGame sets this and SetEndOfGame clears it. SetEndOfGame only removes handlers when
    /// it is set, so an end without a start removes nothing, and a second start logs a warning.
    /// </summary>
    private bool m_gameStarted = false;
    /// <summary>
    /// Updated at the end of SetTurnStart. Start reads its initial value to choose the first
    /// end-turn label.
    /// </summary>
    private bool m_alliedTurn = true;
    /// <summary>
    /// Makes only the first SetTurnStart call run SetStartOfGame. Nothing in this class sets it
    /// back to true.
    /// </summary>
    private bool m_firstTurn = true;

    /// <summary>
    /// True from ShowContextualHelpForSecondaryTarget until the next OnSecondaryTargetEnd, so the
    /// end handler only closes help that the begin handler opened.
    /// </summary>
    private bool m_bigInfoDisplayed = false;

    /// <summary>
    /// Read inside the gauge pointer-enter lambda on every hover, so a change takes effect at the
    /// next hover.
    /// </summary>
    private bool m_showPaGaugeTooltip = true;
    private bool m_showTurnFeedback = true;

    /// <summary>
    /// Created with the component. Its OnCardToBePlayedEvent feeds the card-played strip (see
    /// Start), and the same object is handed to the HistoryUI panel.
    /// </summary>
    private History m_history = new History();
    private HistoryUI m_historyUI;
    /// <summary>
    /// Non-null only while the history panel is still loading. It blocks a second load and tells
    /// hideHistory to cancel the load instead of closing the panel.
    /// </summary>
    private Coroutine m_showHistoryCoroutine;

    private bool m_showGraveyard = true;
    private GraveyardUI m_graveyardUI;
    /// <summary>
    /// Same role as m_showHistoryCoroutine, but for the graveyard panel.
    /// </summary>
    private Coroutine m_showGraveyardCoroutine;

    /// <summary>
    /// The tooltip shown last by DisplayUITooltip. HideUITooltip acts on it, and it is not cleared
    /// after hiding.
    /// </summary>
    private TooltipUI m_currentUITooltip = null;
    /// <summary>
    /// Holds one tooltip instance per side. Each is instantiated on first use and reused
    /// afterwards.
    /// </summary>
    private Dictionary<TooltipFactory.TooltipUISide, TooltipUI> m_tooltipDico = new Dictionary<TooltipFactory.TooltipUISide, TooltipUI>();

    #endregion Attributes

    #region Properties

    private bool IsTuto
    {
        get
        {
            return OmgMain.FightInfo != null &&
                OmgMain.FightInfo.FightConfig.IsTuto;
        }
    }

    /// <summary>
    /// ShowBonusPa Property.
    /// </summary>
    public bool ShowBonusPa
    {
        // Toggles both reserve hand views. Only true also plays the appearance effect on both
        // reserve card views, which InitPAReserve creates in Start, so this must not be set before
        // Start.
        set
        {
            PlayerHandViewReservePA.gameObject.SetActive(value);
            OpponentHandViewReservePA.gameObject.SetActive(value);

            if (value)
            {
                m_currentPlayerHud.PlayerInfos.PaReserveCardView.lauchAppearanceFx();
                m_currentOpponentHud.PlayerInfos.PaReserveCardView.lauchAppearanceFx();
            }
        }
    }

    /// <summary>
    /// Returns the emote's enumerator without starting it, so the caller has to run it as a
    /// coroutine. It returns null when no emotes are set or the index is not below their count. For
    /// the opponent it reads the mobile opponent HUD whatever layout is active.
    /// </summary>
    internal IEnumerator PlayEmoteAnimation(bool isMine, int index)
    {
        Emote[] emotes = isMine ? m_currentPlayerHud.EmoteInstances : m_opponentHudMobile.EmoteInstances;

        if (emotes != null && index < emotes.Length)
        {
            IEnumerator emote = emotes[index].PlayEmoteAnimation();

            return emote;
        }

        return null;
    }

    /// <summary>
    /// Does nothing when the current player HUD has no GodViewMobile, which is the case for HUDs
    /// without one.
    /// </summary>
    public void Highlight(Color color, bool target)
    {
        if (m_currentPlayerHud.GodViewMobile != null)
        {
            m_currentPlayerHud.GodViewMobile.SetTargetHighlight(color, target);
        }
    }

    /// <summary>
    /// ShowHistory Property.
    /// </summary>
    public bool ShowHistory
    {
        // Mobile shows or hides only the history button, and desktop only the played-card strip.
        // The other element is left as it is.
        set
        {
            if (PlayerPreferences.UseMobileUI)
            {
                m_historyButtonMobile.gameObject.SetActive(value);
            }
            else
            {
                m_cardPlayedHistory.gameObject.SetActive(value);
            }
        }
    }

    /// <summary>
    /// ShowTimer.
    /// </summary>
    public bool ShowTimer
    {
        set
        {
            m_currentPlayerHud.Turntimer.ShowHandle = value;
        }
    }

    /// <summary>
    /// ShowTooltipPaGauge.
    /// </summary>
    public bool ShowPaGaugeTooltip
    {
        set
        {
            m_showPaGaugeTooltip = value;
        }
    }
    #endregion Properties

    #region Public Methods

    /// <summary>
    /// Unity calls this when the rect size changes, and Start also calls it once the HUDs are
    /// chosen. It does nothing in desktop mode or before Start. Only the x of the hand dummies'
    /// offsets is replaced and y is kept: non-4:3 screens use -638 and 614 with god views scaled
    /// 1.25, while 4:3 uses -512 and 470 with scale 1.
    /// </summary>
    void OnRectTransformDimensionsChange()
    {
        if (PlayerPreferences.UseMobileUI && m_currentPlayerHud != null && m_currentOpponentHud != null)
        {
            if (!PlayerPreferences.Is4_3)
            {
                RectTransform prt = m_currentPlayerHud.PlayerInfos.HandDummy;
                prt.offsetMax = new Vector2(-638, prt.offsetMax.y);

                RectTransform ort = m_currentOpponentHud.PlayerInfos.HandDummy;
                ort.offsetMin = new Vector2(614, ort.offsetMin.y);

                m_currentPlayerHud.GodViewMobile.transform.localScale = Vector3.one * 1.25f;
                m_currentOpponentHud.GodViewMobile.transform.localScale = Vector3.one * 1.25f;
            }
            else
            {
                RectTransform prt = m_currentPlayerHud.PlayerInfos.HandDummy;
                prt.offsetMax = new Vector2(-512, prt.offsetMax.y);

                RectTransform ort = m_currentOpponentHud.PlayerInfos.HandDummy;
                ort.offsetMin = new Vector2(470, ort.offsetMin.y);

                m_currentPlayerHud.GodViewMobile.transform.localScale = Vector3.one;
                m_currentOpponentHud.GodViewMobile.transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Must run before the other members, because it fills the current HUD fields they dereference.
    /// It also reads OmgMain.FightInfo for the end-turn label, so FightInfo must already exist.
    /// </summary>
    protected void Start()
    {
        if (PlayerPreferences.UseMobileUI)
        {
            m_playerHud.gameObject.SetActive(false);
            m_playerHudMobile.gameObject.SetActive(true);

            m_opponentHud.gameObject.SetActive(false);
            m_opponentHudMobile.gameObject.SetActive(true);

            m_currentPlayerHud = m_playerHudMobile;
            m_currentOpponentHud = m_opponentHudMobile;

            // The alignment override is applied only to the mobile player hand.
            PlayerHandView.HandViewLayout.Alignement = -1;
            // Reparenting with worldPositionStays false makes the hand views take the dummy's
            // local layout, not their old world position.
            PlayerHandView.transform.SetParent(m_currentPlayerHud.PlayerInfos.HandDummy, false);
            PlayerHandViewReservePA.transform.SetParent(m_currentPlayerHud.PlayerInfos.HandDummy, false);
            OpponentHandView.transform.SetParent(m_currentOpponentHud.PlayerInfos.HandDummy, false);
            OpponentHandViewReservePA.transform.SetParent(m_currentOpponentHud.PlayerInfos.HandDummy, false);
        }
        else
        {
            m_currentPlayerHud = m_playerHud;
            m_currentOpponentHud = m_opponentHud;

            // The same reparenting as the mobile branch, onto the desktop HUD dummies, with no
            // alignment change.
            PlayerHandView.transform.SetParent(m_currentPlayerHud.PlayerInfos.HandDummy, false);
            PlayerHandViewReservePA.transform.SetParent(m_currentPlayerHud.PlayerInfos.HandDummy, false);
            OpponentHandView.transform.SetParent(m_currentOpponentHud.PlayerInfos.HandDummy, false);
            OpponentHandViewReservePA.transform.SetParent(m_currentOpponentHud.PlayerInfos.HandDummy, false);
        }

        // Runs only after both current HUDs are assigned, because the method returns early while
        // they are null.
        OnRectTransformDimensionsChange();

        // Keeps the end-turn button's waiting state in step with whether the hand still holds a
        // playable card.
        PlayerHandView.OnCardHandModified += OnCardHandModified;

        // set text/setActive/desable blocks
        m_turnFeedback.gameObject.SetActive(false);
        m_paTurnInfo.gameObject.SetActive(false);
        m_tooltipPaGauge.gameObject.SetActive(false);
        m_tooltipPaGain.gameObject.SetActive(false);

        // At this point m_alliedTurn is still true, because SetTurnStart cannot run before Start
        // without failing on the null HUD. So the label is always the allied or spectator end-turn
        // text.
        m_currentPlayerHud.EndOfTurnButton.Interactable = false;
        m_currentPlayerHud.EndOfTurnButton.Text = GameSingleton.GetText(
            m_alliedTurn
                ? (OmgMain.FightInfo.IsSpectator ? i18nTextKey.FIGHT_END_TURN_SPECTATOR : i18nTextKey.FIGHT_END_TURN)
                : i18nTextKey.FIGHT_OPPONENT_TURN);
        if (m_currentPlayerHud.BonusPaButton != null)
        {
            m_currentPlayerHud.BonusPaButton.gameObject.SetActive(false);
            m_currentPlayerHud.BonusPaButton.interactable = false;
        }

        // setPa
        m_currentOpponentHud.PlayerInfos.SetActionPoint(0);
        m_currentOpponentHud.PlayerInfos.SetAvailableActionPoint(0);

        m_currentPlayerHud.PlayerInfos.SetActionPoint(0);
        m_currentPlayerHud.PlayerInfos.SetAvailableActionPoint(0);

        // One reserve card view is built per side from the same prefab. ShowBonusPa, SetPaReserve
        // and GetPaReserve all rely on this.
        CardView_BonusPa bonusPrefab = OmgMain.PrefabFactory.CardBonusPaPrefab;
        m_currentPlayerHud.PlayerInfos.InitPAReserve(bonusPrefab, true);
        m_currentOpponentHud.PlayerInfos.InitPAReserve(bonusPrefab, false);

        if (m_currentPlayerHud.PlayerInfos.ActionPointsGauge != null)
        {
            // The tooltip moves only horizontally, to the gauge's x, keeping its own y and z. It
            // opens only when both the local flag and the player's help-tooltip preference allow
            // it.
            m_currentPlayerHud.PlayerInfos.ActionPointsGauge.gameObject.addEventTriggerEntry(
                EventTriggerType.PointerEnter,
                (e) =>
                {
                    if (m_showPaGaugeTooltip
                        && PlayerPreferences.ShowHelpTooltip)
                    {
                        m_tooltipPaGauge.transform.position = m_tooltipPaGauge.transform.position.WithX(
                            m_currentPlayerHud.PlayerInfos.ActionPointsGauge.transform.position.x);

                        m_tooltipPaGauge.Open();
                    }
                }
            );

            m_currentPlayerHud.PlayerInfos.ActionPointsGauge.gameObject.addEventTriggerEntry(
                EventTriggerType.PointerExit,
                (e) =>
                {
                    m_tooltipPaGauge.Close();
                }
            );
        }

        // No tooltip is shown when the opponent hand is face up or empty. GetWorldCorners fills
        // bottom-left, top-left, top-right, bottom-right, so corners[2] is the first card's
        // top-right corner, and its x is then replaced. One card uses that card's x; otherwise the
        // midpoint of the first and last cards is used, for example 100 and 300 give 200.
        OpponentHandView.gameObject.addEventTriggerEntry(
            EventTriggerType.PointerEnter,
            (e) =>
            {
                if (OpponentHandView.HandViewLayout.FrontVisible)
                {
                    return;
                }

                if (OpponentHandView.CardCount == 0)
                {
                    return;
                }

                Vector3[] corners = new Vector3[4];
                (OpponentHandView.Cards[0].transform as RectTransform).GetWorldCorners(corners);
                Vector3 posToShow = corners[2];

                if (OpponentHandView.CardCount == 1)
                {
                    posToShow = posToShow.WithX(
                        OpponentHandView.Cards[0].transform.position.x);
                }
                else
                {
                    posToShow = posToShow.WithX(
                        (OpponentHandView.Cards[0].transform.position.x + OpponentHandView.Cards[OpponentHandView.CardCount - 1].transform.position.x) / 2);
                }

                // The message is formatted with the opponent's card count and placed with the
                // Bottom-side tooltip.
                DisplayUITooltip(GameSingleton.GetText(i18nTextKey.TOOLTIP_HAND_OPPONENT , OpponentHandView.CardCount), posToShow, TooltipFactory.TooltipUISide.Bottom);
            });

        // On mobile the tooltip is hidden 2 seconds after the pointer leaves. On desktop it closes
        // at once.
        if (PlayerPreferences.UseMobileUI)
        {
            OpponentHandView.gameObject.addEventTriggerEntry(
                EventTriggerType.PointerExit,
                (e) =>
                {
                    HideUITooltip(2);
                });
        }
        else
        {
            OpponentHandView.gameObject.addEventTriggerEntry(
                EventTriggerType.PointerExit,
                (e) =>
                {
                    HideUITooltip(0);
                });
        }

        // Each event becomes a CardInstance built from the event's card and trading card ids. It
        // is added to the strip under the side of the fighter named in the event.
        m_history.OnCardToBePlayedEvent += evt =>
            {
                TradingCardAsset card = GameSingleton.Instance.GetTradingCard(new TradingCardId((uint) evt.TradingCardId));
                CardInstance cardInstance = new CardInstance(new CardInstanceId(evt.Card), card);
                m_cardPlayedHistory.add(cardInstance, OmgMain.FightInfo.GetSide(evt.ConcernedFighter));
            };

        m_tooltipUIBigInfo.gameObject.SetActive(false);

        // Subscribed here and removed in OnDestroy, but only if the singleton still exists at that
        // point.
        GameSingleton.Instance.OnSecondaryTargetBegin += OnSecondaryTargetBegin;
        GameSingleton.Instance.OnSecondaryTargetEnd += OnSecondaryTargetEnd;
    }

    /// <summary>
    /// Ignores its arguments and closes the big info panel only if this class opened it.
    /// </summary>
    private void OnSecondaryTargetEnd(CardView arg1, CardTargetLocation arg2, CardTargetLocation arg3, CardPlayingState arg4)
    {
        if (m_bigInfoDisplayed)
        {
            m_bigInfoDisplayed = false;
            m_tooltipUIBigInfo.Close();
        }
    }

    private void ShowContextualHelpForSecondaryTarget(i18nTextKey key)
    {
        m_bigInfoDisplayed = true;
        m_tooltipUIBigInfo.setInfo(GameSingleton.GetText(key));
        m_tooltipUIBigInfo.Open();
    }

    private bool CheckPhorzerkerTargetAvailable()
    {
        // True when the local player has at least one summon of the Phorzerker family on the
        // board.
        return OmgMain.Playground.Board.Summons.Count(s => s.CardInstance.TradingCard.CardData.GetSummonFamilies().Contains(SummonFamily.Phorzerker) && s.IsMine ) > 0;
    }

    /// <summary>
    /// Phorzerker help needs both the capacity and at least one own Phorzerker summon on the board.
    /// Without a target it falls through to the Necrom check, which has no board condition. A card
    /// with neither capacity shows nothing and leaves the flag false.
    /// </summary>
    private void OnSecondaryTargetBegin(CardView cardView)
    {
        List<CardCapacity> capacities = cardView.CardInstance.TradingCard.CardDataAsset.Capacities;

        if(capacities.Contains(CardCapacity.Phorzerker) && CheckPhorzerkerTargetAvailable())
        {
            ShowContextualHelpForSecondaryTarget(i18nTextKey.CONTEXTUAL_HELP_PHORZERKER);
        }
        else if (capacities.Contains(CardCapacity.Necrom))
        {
            ShowContextualHelpForSecondaryTarget(i18nTextKey.CONTEXTUAL_HELP_NECROM);
        }
    }

    /// <summary>
    /// Unloads both panel UIs whatever their state, and clears the references.
    /// </summary>
    void OnDestroy()
    {
        unloadGraveyard();
        unloadHistory();

        if (GameSingleton.HasInstance)
        {
            GameSingleton.Instance.OnSecondaryTargetBegin -= OnSecondaryTargetBegin;
            GameSingleton.Instance.OnSecondaryTargetEnd -= OnSecondaryTargetEnd;
        }
    }

    /// <summary>
    /// Reveals the opponent's hand when watching both sides. Only cards still shown as
    /// UnknownCardInstance are changed. Cards with no trading card id, or whose asset lookup
    /// returns null, stay unknown.
    /// </summary>
    public void ActiveDoubleSpectator(SecondPlayerInformationEvent evt)
    {
        foreach (var newCard in evt.OpponentHandList)
        {
            CardView card = OpponentHandView.GetCardView(new CardInstanceId(newCard.Id));

            ICardInstance cardInstance = card.CardInstance;
            if (cardInstance is UnknownCardInstance)
            {
                if (!newCard.HasTradingCardId)
                {
                    continue;
                }

                TradingCardAsset data = GameSingleton.Instance.GetTradingCard(new TradingCardId((uint)newCard.TradingCardId));

                if (data != null)
                {
                    cardInstance = new CardInstance(new CardInstanceId(newCard.Id), data);

                    // Non-summon cards get a new view with the opponent's card back that replaces
                    // the old one under the same id. Summons keep their existing view and only get
                    // the new instance.
                    if (data.CardType != TradingCardTypes.Summon)
                    {
                        CardView cardView = OmgMain.PrefabFactory.CreateCardView(cardInstance, OmgMain.FightInfo.Opponent);
                        cardView.SetCardBack(OmgMain.FightInfo.Opponent.Customisations.cardBack);
                        OpponentHandView.ReplaceCard(new CardInstanceId(newCard.Id), cardView);
                    }
                    else
                    {
                        card.SetCardInstance(cardInstance, OmgMain.FightInfo.Opponent);
                    }
                }
            }
        }

        // Both opponent hand views become interactable and switch to the "DoubleSpectator" layout
        // config, including cards that stayed unknown.
        OpponentHandView.SetCardsInteractable(true);

        OpponentHandView.HandViewLayout.ApplyConfig("DoubleSpectator");

        OpponentHandViewReservePA.SetCardsInteractable(true);

        OpponentHandViewReservePA.HandViewLayout.ApplyConfig("DoubleSpectator");

        // On mobile, previewed opponent cards are lifted to the UI sorting layer while the preview
        // lasts.
        if (PlayerPreferences.UseMobileUI)
        {
            OpponentHandView.HandViewCardController.OnPreviewStartEvent += OnMobileOpponentCardPreviewStart;
            OpponentHandView.HandViewCardController.OnPreviewStopEvent += OnMobileOpponentCardPreviewStop;
            OpponentHandViewReservePA.HandViewCardController.OnPreviewStartEvent += OnMobileOpponentCardPreviewStart;
            OpponentHandViewReservePA.HandViewCardController.OnPreviewStopEvent += OnMobileOpponentCardPreviewStop;
        }
    }

    /// <summary>
    /// Moves the previewed card to the UI sorting layer. If the capacities tooltip currently
    /// belongs to this card, its canvas sorting is refreshed as well.
    /// </summary>
    void OnMobileOpponentCardPreviewStart(CardView card)
    {
        card.OverrideSortingLayer(OmgMain.MatchPrefabsFactory.UISortingLayerId);

        CardCapacitiesTooltipUI cardCapacity = OmgMain.MatchTooltipFactory.CardCapacitiesTooltip;
        if (cardCapacity != null && cardCapacity.CardView == card)
        {
            cardCapacity.UpdateCanvasSorting();
        }
    }

    void OnMobileOpponentCardPreviewStop(CardView card)
    {
        card.RestoreSortingLayer();
    }

    /// <summary>
    /// A second call without SetEndOfGame only logs a warning and then registers every handler
    /// again.
    /// </summary>
    public void SetStartOfGame()
    {
        if (m_gameStarted)
        {
            Debug.LogWarning("[FrontGameUI] SetStartOfGame called twice before SetEndOfGame");
        }

        // Graveyard click handlers are attached only when a playground exists. The history
        // handlers are attached in every case.
        if (OmgMain.Playground != null)
        {
            OmgMain.Playground.Board.AllyDiscardPile.gameObject.addEventTriggerEntry(
                EventTriggerType.PointerClick, 
                onPlayerGraveyardClick
            );

            OmgMain.Playground.Board.OpponentDiscardPile.gameObject.addEventTriggerEntry(
                EventTriggerType.PointerClick, 
                onOpponentGraveyardClick
            );
        }

        m_fullHistoryButton.onClick.AddListener(showHistory);
        if (PlayerPreferences.UseMobileUI)
        {
            m_historyButtonMobile.onClick.AddListener(showHistory);
        }
        m_cardPlayedHistory.OnItemClick += showHistory;

        m_gameStarted = true;
    }

    /// <summary>
    /// Stops and clears the timer, turns off dragging and colliders, and hides the end-turn button
    /// and any open or loading panel. SetPlayCardEnable(false) also folds the allied hand.
    /// </summary>
    public void SetEndOfGame()
    {
        // timer
        m_currentPlayerHud.Turntimer.StopTimer();
        m_currentPlayerHud.Turntimer.value = 0;

        // cards
        SetPlayCardEnable(false);
        PlayerHandView.SetCardsCollidersEnabled(false);
        OpponentHandView.SetCardsCollidersEnabled(false);

        if (PlayerHandViewReservePA != null)
        {
            PlayerHandViewReservePA.SetCardsCollidersEnabled(false);
        }

        // buttons
        EndOfTurnButton.SetActive(false);

        hideGraveyard();
        hideHistory();

        // Handlers are removed only if SetStartOfGame ran, so calling this twice, or without a
        // start, removes nothing extra.
        if( m_gameStarted )
        {
            PlaygroundView playground = OmgMain.Playground;
            if( null != playground )
            {
                Board board = playground.Board;

                board.AllyDiscardPile.gameObject.removeEventTriggerEntry(
                    EventTriggerType.PointerClick,
                    onPlayerGraveyardClick
                );

                board.OpponentDiscardPile.gameObject.removeEventTriggerEntry(
                    EventTriggerType.PointerClick,
                    onOpponentGraveyardClick
                );
            }

            m_fullHistoryButton.onClick.RemoveListener(showHistory);
            if (PlayerPreferences.UseMobileUI)
            {
                m_historyButtonMobile.onClick.RemoveListener(showHistory);
            }
            m_cardPlayedHistory.OnItemClick -= showHistory;

            m_gameStarted = false;
        }
    }

    /// <summary>
    /// The first call also runs SetStartOfGame. The side whose turn begins loses its desaturation,
    /// the other side gets it, and that side's hand is unfolded.
    /// </summary>
    public void SetTurnStart(FightSide side)
    {
        if (m_firstTurn)
        {
            SetStartOfGame();
            m_firstTurn = false;
        }

        m_currentPlayerHud.Turntimer.InitTimer(side);

        if (side == FightSide.Allied)
        {
            // update pa gauge
            if (m_currentPlayerHud.BonusPaButton != null)
            {
                m_currentPlayerHud.BonusPaButton.interactable = true;
            }

            m_currentPlayerHud.PlayerInfos.Desaturate = false;
            m_currentOpponentHud.PlayerInfos.Desaturate = true;

            m_currentPlayerHud.EndOfTurnButton.Text = GameSingleton.GetText(
                        OmgMain.FightInfo.IsSpectator ? i18nTextKey.FIGHT_END_TURN_SPECTATOR : i18nTextKey.FIGHT_END_TURN);

            // do not show end of turn button when spectating
            bool isSpectating = OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator;
            
            // With no tutorial manager the button is allowed. Otherwise the tutorial decides, and
            // spectators never get it.
            bool displayEndTurnButton = TutoManager.Instance == null ||
                                               TutoManager.Instance.ActiveEndTurnButton;

            OmgMain.FrontGameUI.EndOfTurnButton.SetActive(displayEndTurnButton && !isSpectating);
        }
        else
        {
            m_currentPlayerHud.PlayerInfos.Desaturate = true;
            m_currentOpponentHud.PlayerInfos.Desaturate = false;

            m_currentPlayerHud.EndOfTurnButton.Text = GameSingleton.GetText(i18nTextKey.FIGHT_OPPONENT_TURN);
            OmgMain.FrontGameUI.EndOfTurnButton.SetActive(false);
        }
        FoldHand(side, false);
        m_alliedTurn = side == FightSide.Allied;
    }

    /// <summary>
    /// Stops and zeroes the timer and desaturates only the side whose turn ends. The other side is
    /// re-enabled by the next SetTurnStart, and the ending side's hand is folded.
    /// </summary>
    public void SetTurnEnd(FightSide side)
    {
        m_currentPlayerHud.Turntimer.StopTimer();
        m_currentPlayerHud.Turntimer.value = 0;

        if (side == FightSide.Allied)
        {
            if (m_currentPlayerHud.BonusPaButton != null)
            {
                m_currentPlayerHud.BonusPaButton.interactable = false;
            }

            m_currentPlayerHud.PlayerInfos.Desaturate = true;
        }
        else
        {
            m_currentOpponentHud.PlayerInfos.Desaturate = true;
        }

        FoldHand(side, true);
    }

    /// <summary>
    /// Does nothing for a side whose PlayerInfo has no action point gauge.
    /// </summary>
    public void BlinkActionPoints(FightSide side, int count)
    {
        PlayerInfo info = GetPlayerInfo(side);
        if (info.ActionPointsGauge != null)
        {
            info.ActionPointsGauge.BlinkActionPoint(count);
        }
    }

    /// <summary>
    /// PlayerInfo forwards the value to both the count and the gauge, skipping whichever is
    /// missing.
    /// </summary>
    public void SetAvailableActionPoint(FightSide side, int ap)
    {
        PlayerInfo info = GetPlayerInfo(side);
        info.SetAvailableActionPoint(ap);
    }

    public void SetActionPoint(FightSide side, int ap)
    {
        PlayerInfo info = GetPlayerInfo(side);
        info.SetActionPoint(ap);
    }

    /// <summary>
    /// Does nothing if the reserve card view was never created.
    /// </summary>
    public void SetPaReserve(FightSide side, int count, bool withFx)
    {
        PlayerInfo info = GetPlayerInfo(side);

        if (info.PaReserveCardView != null)
        {
            info.PaReserveCardView.setPaReserve(count, withFx);
        }
    }

    /// <summary>
    /// Reads straight from the reserve card view created by InitPAReserve, so it needs Start to
    /// have run.
    /// </summary>
    public int GetPaReserve(FightSide side)
    {
        PlayerInfo info = GetPlayerInfo(side);

        return info.PaReserveCardView.getPaReserve();
    }

    /// <summary>
    /// Every side other than Allied maps to the opponent HUD.
    /// </summary>
    private PlayerInfo GetPlayerInfo(FightSide side)
    {
        return side == FightSide.Allied ? m_currentPlayerHud.PlayerInfos : m_currentOpponentHud.PlayerInfos;
    }

    public void StartTimer(float time)
    {
        m_currentPlayerHud.Turntimer.StartTimer(time);
    }

    /// <summary>
    /// Marks the end-turn button as alert and starts the timer countdown from the remaining time
    /// over the full turn time.
    /// </summary>
    public void StartCountdown(float timeRemaining, float turnTime)
    {
        m_currentPlayerHud.EndOfTurnButton.IsAlert = true;
        m_currentPlayerHud.Turntimer.StartCountdown(timeRemaining, turnTime);
    }

    /// <summary>
    /// The button waits for a click when no card in the hand is playable. For example, an empty
    /// list makes Any return false, so the button waits.
    /// </summary>
    private void OnCardHandModified( List<CardView> cards )
    {
        m_currentPlayerHud.EndOfTurnButton.IsWaitingForClick = !HasPlayableCard(cards);
    }

    /// <summary>
    /// Playability is always judged against the allied fighter, whatever hand the views come from.
    /// </summary>
    private bool HasPlayableCard(IEnumerable<CardView> cards)
    {
        Fighter fighter = OmgMain.FightInfo.Allied;
        return cards.Any(card => fighter.IsCardPlayable(card.CardInstance));
    }

    /// <summary>
    /// Fills both player infos; the opponent's nickname comes from fightInfo rather than from the
    /// fighter. The remaining cosmetics are applied only in mobile mode.
    /// </summary>
    public void setInfo(FightInfo fightInfo, PlaygroundView.LoadParameters loadParameters)
    {
        Fighter alliedFighter = fightInfo.Allied;
        OpponentFighter opponentFighter = fightInfo.Opponent;

        m_currentPlayerHud.PlayerInfos.setFighter(alliedFighter, fightInfo, false);
        m_currentOpponentHud.PlayerInfos.setFighter(opponentFighter, fightInfo, true);

        if (PlayerPreferences.UseMobileUI)
        {
            GodUIAssetDictionnary godAssetDictionnary = GameSingleton.Instance.GodUIAssetDictionnary;

            com.pelnerix.omg.data.God godAlly = alliedFighter.God;
            com.pelnerix.omg.data.God godOpponent = opponentFighter.God;

            // Pedestal sprites are replaced only when provided; otherwise the medallion keeps its
            // current sprite.
            if (null != loadParameters.allyPedestal)
            {
                m_currentPlayerHud.Medallion.sprite = loadParameters.allyPedestal;
            }
            if (null != loadParameters.opponentPedestal)
            {
                m_currentOpponentHud.Medallion.sprite = loadParameters.opponentPedestal;
            }

            // A missing trophy resets the HUD's trophy display instead of leaving whatever was
            // there before.
            if (null != loadParameters.allyTrophy)
            {
                m_currentPlayerHud.SetTrophy(loadParameters.allyTrophy, loadParameters.allyTrophyText);
            }
            else
            {
                m_currentPlayerHud.ResetTrophy();
            }

            if (null != loadParameters.opponentTrophy)
            {
                m_currentOpponentHud.SetTrophy(loadParameters.opponentTrophy, loadParameters.opponentTrophyText);
            }
            else
            {
                m_currentOpponentHud.ResetTrophy();
            }

            // The god dictionary is indexed directly by each fighter's god.
            m_currentPlayerHud.GodVisual.sprite = godAssetDictionnary[godAlly].GodMedallion;
            m_currentOpponentHud.GodVisual.sprite = godAssetDictionnary[godOpponent].GodMedallion;

            SetEmote(loadParameters.allyEmotes, m_currentPlayerHud, false);
            SetEmote(loadParameters.opponentEmotes, m_currentOpponentHud, true);
        }
    }

    /// <summary>
    /// Attaches the emotes to the HUD and stores the array there, which PlayEmoteAnimation later
    /// indexes. An x scale of -60 instead of 60 mirrors the opponent's emotes horizontally.
    /// </summary>
    private void SetEmote(Emote[] emotes, PlayerHUD hud, bool mirror)
    {
        float hspeed = mirror ? -60 : 60;
        foreach (Emote e in emotes)
        {
            // SetParent keeps the world position, so the next line resets the local position to
            // the anchor's origin.
            e.transform.SetParent(hud.EmoteTransform);
            e.transform.localPosition = Vector3.zero;
            e.transform.localScale = new Vector3(hspeed, 60, 1);
            // Emotes start hidden.
            e.gameObject.SetActive(false);
            e.BubbleAnimator.runtimeAnimatorController = m_controllerMobile;
        }
        hud.EmoteInstances = emotes;
    }

    #endregion Public Methods

    #region Accessors

    /// <summary>
    /// CardAnimationController Property.
    /// </summary>
    public CardAnimationController CardAnimationController
    {
        get
        {
            return m_cardAnimationController;
        }
    }

    /// <summary>
    /// OpponentHandView Property.
    /// </summary>
    public HandView OpponentHandView
    {
        get
        {
            // This and the following hand accessors go through the current HUD, so they return the
            // mobile or desktop views depending on the choice made in Start.
            return m_currentOpponentHud.PlayerInfos.CardsHandView;
        }
    }

    /// <summary>
    /// OpponentHandViewReservePA Property.
    /// </summary>
    public HandView OpponentHandViewReservePA
    {
        get
        {
            return m_currentOpponentHud.PlayerInfos.PaReserveHandView;
        }
    }

    /// <summary>
    /// PlayerHandView Property.
    /// </summary>
    public HandView PlayerHandView
    {
        get
        {
            return m_currentPlayerHud.PlayerInfos.CardsHandView;
        }
    }

    /// <summary>
    /// PlayerHandViewReservePA Property.
    /// </summary>
    public HandView PlayerHandViewReservePA
    {
        get
        {
            return m_currentPlayerHud.PlayerInfos.PaReserveHandView;
        }
    }

    /// <summary>
    /// EndOfTurnButton Property.
    /// </summary>
    public EndOfTurnButtonUI EndOfTurnButton
    {
        get
        {
            return m_currentPlayerHud.EndOfTurnButton;
        }
    }

    /// <summary>
    /// CardPlayedHistory Property.
    /// </summary>
    public CardPlayedHistory CardPlayedHistory
    {
        get { return m_cardPlayedHistory; }
    }

    /// <summary>
    /// AlliedInfo Property
    /// </summary>
    public PlayerInfo AlliedInfo
    {
        get { return m_currentPlayerHud.PlayerInfos; }
    }

    public LocalPlayerHUD PlayerHud
    {
        get
        {
            return m_currentPlayerHud;
        }
    }

    public PlayerHUD OpponentHud
    {
        get
        {
            return m_currentOpponentHud;
        }
    }

    /// <summary>
    /// Converts the player index to a side, then always returns a god view from the mobile HUD
    /// pair, whatever layout is active.
    /// </summary>
    public GodViewMobile GetAvatar(int player)
    {
        FightSide side = OmgMain.FightInfo.GetSide(player);
        if (side == FightSide.Allied)
        {
            return m_playerHudMobile.GodViewMobile;
        }
        return m_opponentHudMobile.GodViewMobile;
    }

    /// <summary>
    /// OpponentInfo Property.
    /// </summary>
    public PlayerInfo OpponentInfo
    {
        get { return m_currentOpponentHud.PlayerInfos; }
    }

    /// <summary>
    /// TooltipParent Property.
    /// </summary>
    public Transform TooltipParent
    {
        get { return m_tooltipParent; }
    }

    /// <summary>
    /// TooltipPaGauge Property.
    /// </summary>
    public TooltipUI TooltipPaGauge
    {
        get { return m_tooltipPaGauge; }
    }

    /// <summary>
    /// TooltipPaGain Property.
    /// </summary>
    public AnimatedMenu TooltipPaGain
    {
        get { return m_tooltipPaGain; }
    }

    public Transform FastChatParent
    {
        get { return m_fastChatParent; }
    }

    /// <summary>
    /// The hand view comes from OmgMain.GetHandView, while the reserve hand comes from this class's
    /// PlayerInfo. The reserve is skipped when that side has none.
    /// </summary>
    private void FoldHand(FightSide side, bool fold)
    {
        HandView handView = OmgMain.GetHandView(side);
        handView.FoldHand(fold);

        PlayerInfo info = GetPlayerInfo(side);
        if (info.PaReserveHandView != null)
        {
            info.PaReserveHandView.FoldHand(fold);
        }
    }

    /// <summary>
    /// False disables dragging in both allied hands and folds the allied hand. True enables
    /// dragging and unfolds it.
    /// </summary>
    public void SetPlayCardEnable(bool value)
    {
        if (PlayerHandView != null)
        {
            PlayerHandView.SetDragEnabled(value, true);
        }

        if (PlayerHandViewReservePA != null)
        {
            PlayerHandViewReservePA.SetDragEnabled(value, true);
        }

        FoldHand(FightSide.Allied, !value);
    }

    /// <summary>
    /// Like the three refresh methods after it, this does nothing for the opponent unless the game
    /// is double-spectated.
    /// </summary>
    public void RefreshUsability(FightSide side, CardView cardView)
    {
        if (!IsHandRefreshable(side))
        {
            return;
        }

        HandView handView = OmgMain.GetHandView(side);
        Fighter fighter = OmgMain.FightInfo.GetFighter(side);
        handView.RefreshCardUsability(fighter, cardView);
    }

    public void RefreshCardsActionPoints(FightSide side)
    {
        if (!IsHandRefreshable(side))
        {
            return;
        }

        HandView handView = OmgMain.GetHandView(side);
        Fighter fighter = OmgMain.FightInfo.GetFighter(side);
        handView.RefreshCardsActionPoints(fighter);
    }

    public void RefreshCardsSecondaryCosts(FightSide side)
    {
        if (!IsHandRefreshable(side))
        {
            return;
        }

        HandView handView = OmgMain.GetHandView(side);
        Fighter fighter = OmgMain.FightInfo.GetFighter(side);
        handView.RefreshCardsSecondaryCosts(fighter);
    }

    public void RefreshCardsDamageBoosts(FightSide side)
    {
        if (!IsHandRefreshable(side))
        {
            return;
        }

        HandView handView = OmgMain.GetHandView(side);
        Fighter fighter = OmgMain.FightInfo.GetFighter(side);
        handView.RefreshCardsDamageBoosts(fighter);
    }

    /// <summary>
    /// The opponent's cards are only known, and so worth refreshing, when both sides are watched
    /// (see ActiveDoubleSpectator).
    /// </summary>
    private bool IsHandRefreshable(FightSide side)
    {
        return (side == FightSide.Allied || OmgMain.FightInfo.IsDoubleSpectator);
    }

    public bool ShowTurnFeedback
    {
        set
        {
            m_showTurnFeedback = value;
        }
    }

    /// <summary>
    /// Plays only for the allied side with the flag on: open, wait one second, then wait for the
    /// close animation. Any other case completes without yielding.
    /// </summary>
    public IEnumerator PlayTurnFeedback(FightSide side)
    {
        if (side == FightSide.Allied && m_showTurnFeedback)
        {
            m_turnFeedbackText.text = GameSingleton.GetText(
                OmgMain.FightInfo.IsSpectator ? i18nTextKey.FIGHT_TURN_FEEDBACK_FRIEND : i18nTextKey.FIGHT_TURN_FEEDBACK_ALLIED);
            m_turnFeedback.Open();

            yield return new WaitForSeconds(1f);

            yield return m_turnFeedback.CloseCoroutine();
        }
    }

    /// <summary>
    /// Waits 0.25 s, shows the action points gained, holds one second and then waits for the close
    /// animation, so it takes at least 1.25 s.
    /// </summary>
    public IEnumerator PlayActionPointGainedForTurnInfo(int actionPoints)
    {
        yield return new WaitForSeconds(0.25f);

        m_paTurnInfoText.text = GameSingleton.GetText(i18nTextKey.TUTO_02_PA_TURN_INFO, actionPoints);
        m_paTurnInfo.Open();

        yield return new WaitForSeconds(1f);

        yield return m_paTurnInfo.CloseCoroutine();
    }

    public History History
    {
        get
        {
            return m_history;
        }
    }

    /// <summary>
    /// Whether the interface takes pointer input (off while something blocks the board input).
    /// </summary>
    public bool BlockRaycasts
    {
        // Looks up the CanvasGroup on every set, and does nothing if the object has none.
        set
        {
            CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
            if (canvasGroup != null)
            {
                canvasGroup.blocksRaycasts = value;
            }
        }
    }

    /// <summary>
    /// Does nothing while the object is inactive in the hierarchy (Unity cannot start coroutines
    /// there) or while a load is already running.
    /// </summary>
    public void showHistory()
    {
        if (!gameObject.activeInHierarchy) return;
        if (m_showHistoryCoroutine != null) return;

        m_showHistoryCoroutine = StartCoroutine(showHistoryCoroutine());
    }

    /// <summary>
    /// If loading, it stops the coroutine and unloads the UI. If shown, it closes the panel, and
    /// unloading happens through OnCloseComplete. Otherwise it does nothing.
    /// </summary>
    public void hideHistory()
    {
        if (m_showHistoryCoroutine != null)
        {
            StopCoroutine(m_showHistoryCoroutine);
            m_showHistoryCoroutine = null;
            unloadHistory();
            return;
        }
        if (m_historyUI == null) return;

        m_historyUI.Close();
    }

    private void unloadHistory()
    {
        UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.HistoryUI);
        m_historyUI = null;
    }

    /// <summary>
    /// Waits for the asynchronous creation, then fetches the instance and links it to m_history. It
    /// hooks unloading to the close completion and closing to background clicks, then clears the
    /// loading handle.
    /// </summary>
    private IEnumerator showHistoryCoroutine()
    {
        if (m_historyUI != null) yield break;

        yield return UICreator.Instance.CreateUIAsync<HistoryUI>(ResourcesLoader.UIMenu.HistoryUI, UICreator.CanvasLevel.Standard);
        m_historyUI = UICreator.Instance.GetUI<HistoryUI>(ResourcesLoader.UIMenu.HistoryUI);
        m_historyUI.setInfo(m_history);
        m_historyUI.OnCloseComplete += unloadHistory;
        m_historyUI.OnBackgroundClick += hideHistory;
        m_historyUI.Open();

        m_showHistoryCoroutine = null;
    }

    public bool ShowGraveyard
    {
        set
        {
            m_showGraveyard = value;
        }
    }

    /// <summary>
    /// Updates the panel only when it is open for the same side. Otherwise the change is ignored,
    /// since an opening panel reads the fighter's current graveyard list.
    /// </summary>
    public void AddGraveyardCard(FightSide side, ICardInstance card, int index)
    {
        if (m_graveyardUI == null || m_graveyardUI.FightSide != side)
        {
            return;
        }

        m_graveyardUI.insertCard(card, index);
    }

    public void RemoveGraveyardCard(FightSide side, CardInstanceId cardId)
    {
        if (m_graveyardUI == null || m_graveyardUI.FightSide != side)
        {
            return;
        }

        m_graveyardUI.removeCard(cardId);
    }

    /// <summary>
    /// This and the opponent handler ignore clicks when no fight info exists.
    /// </summary>
    private void onPlayerGraveyardClick(BaseEventData evt)
    {
        if (OmgMain.FightInfo != null)
        {
            showGraveyard(OmgMain.FightInfo.Allied);
        }
    }

    private void onOpponentGraveyardClick(BaseEventData evt)
    {
        if (OmgMain.FightInfo != null)
        {
            showGraveyard(OmgMain.FightInfo.Opponent);
        }
    }

    /// <summary>
    /// Refuses to open while inactive, when disabled through ShowGraveyard, while a card is being
    /// dragged from the local hand, for a null fighter, or during a load.
    /// </summary>
    private void showGraveyard(Fighter fighter)
    {
        if (!gameObject.activeInHierarchy) return;
        if (m_showGraveyard == false || m_currentPlayerHud.PlayerInfos.CardsHandView.IsDraggingCard) return;
        if (fighter == null) return;
        if (m_showGraveyardCoroutine != null) return;

        m_showGraveyardCoroutine = StartCoroutine(showGraveyardCoroutine(fighter));
    }

    /// <summary>
    /// The three-way logic matches hideHistory: cancel a load, close a shown panel, or do nothing.
    /// </summary>
    private void hideGraveyard()
    {
        if (m_showGraveyardCoroutine != null) // coroutine in progress: display not yet done
        {
            StopCoroutine(m_showGraveyardCoroutine);
            m_showGraveyardCoroutine = null;
            unloadGraveyard();
            return;
        }
        if (m_graveyardUI == null) return; // coroutine done but no display

        m_graveyardUI.Close();
    }

    private void unloadGraveyard()
    {
        UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.GraveyardUI);
        m_graveyardUI = null;
    }

    /// <summary>
    /// The panel's side comes from the fighter's index, which AddGraveyardCard and
    /// RemoveGraveyardCard compare against.
    /// </summary>
    private IEnumerator showGraveyardCoroutine(Fighter fighter)
    {
        if (m_graveyardUI != null) yield break;

        yield return UICreator.Instance.CreateUIAsync<GraveyardUI>(ResourcesLoader.UIMenu.GraveyardUI, UICreator.CanvasLevel.Standard);
        m_graveyardUI = UICreator.Instance.GetUI<GraveyardUI>(ResourcesLoader.UIMenu.GraveyardUI);
        m_graveyardUI.setInfo(fighter.GraveyardCards, OmgMain.FightInfo.GetSide(fighter.Index));
        m_graveyardUI.OnCloseComplete += unloadGraveyard;
        m_graveyardUI.OnBackgroundClick += hideGraveyard;
        m_graveyardUI.Open();

        m_showGraveyardCoroutine = null;
    }

    /// <summary>
    /// Closes the previous tooltip first, so only one is shown. The instance is deactivated before
    /// reparenting and positioning so that Open starts from a hidden state. Its z is taken from the
    /// tooltip parent so it lies in that plane. Calls with the same side return the same object.
    /// </summary>
    public TooltipUI DisplayUITooltip(string info, Vector3 worldPos, TooltipFactory.TooltipUISide side = TooltipFactory.TooltipUISide.Top)
    {
        HideUITooltip();

        if (!m_tooltipDico.ContainsKey(side))
        {
            m_tooltipDico.Add(side, Instantiate(OmgMain.TooltipFactory.getTooltip(side)));
        }

        m_currentUITooltip = m_tooltipDico[side];
        m_currentUITooltip.gameObject.SetActive(false);
        m_currentUITooltip.transform.SetParent(m_tooltipParent, false);
        m_currentUITooltip.transform.position = worldPos.WithZ(m_tooltipParent.position.z);
        m_currentUITooltip.setInfo(info);
        m_currentUITooltip.Open();
        return m_currentUITooltip;
    }

    /// <summary>
    /// Acts on the tooltip current at the time of the call. A positive delay runs the close on the
    /// GameSingleton instance, so the wait does not depend on this object staying active. Zero or a
    /// negative value closes at once.
    /// </summary>
    public void HideUITooltip(float timeBeforeHiding = 0)
    {
        if (m_currentUITooltip == null)
        {
            return;
        }

        if(timeBeforeHiding > 0)
        {
            GameSingleton.Instance.StartCoroutine(HideUITooltipEnumerator(m_currentUITooltip, timeBeforeHiding));    
        }
        else
        {
            m_currentUITooltip.Close();
        }
    }

    /// <summary>
    /// The null check covers a tooltip destroyed during the wait.
    /// </summary>
    private IEnumerator HideUITooltipEnumerator(TooltipUI toolTip, float timeToDestroy)
    {
        yield return new WaitForSeconds(timeToDestroy);

        if (toolTip != null)
        {
            toolTip.Close();
        }
    }

    /// <summary>
    /// Serializable group of one side's HUD widgets. The optional ones are null-checked before each
    /// use.
    /// </summary>
    [System.Serializable]
    public class PlayerInfo
    {
        [SerializeField]
        private Text m_nickname;

        [SerializeField]
        private PaCount m_paCount;

        [SerializeField]
        private ActionPointsGauge m_actionPointsGauge;

        [SerializeField]
        private Rank m_rank;

        [SerializeField]
        private RectTransform m_handDummy;

        [SerializeField]
        private HandView m_cardsHandView;

        [SerializeField]
        private HandView m_paReserveHandView;

        [SerializeField]
        private List<CanvasGroup> m_canvasToDesaturate;

        private CardView_BonusPa m_paReserveCardView;

        public ActionPointsGauge ActionPointsGauge
        {
            get { return m_actionPointsGauge; }
        }

        public RectTransform HandDummy
        {
            get { return m_handDummy; }
        }

        /// <summary>
        /// Hand of cards
        /// </summary>
        public HandView CardsHandView
        {
            get { return m_cardsHandView; }
        }

        /// <summary>
        /// Hand of cards that give you additionnal PA
        /// </summary>
        public HandView PaReserveHandView
        {
            get { return m_paReserveHandView; }
        }

        public CardView_BonusPa PaReserveCardView
        {
            get { return m_paReserveCardView; }
        }

        public PaCount PaCount
        {
            get { return m_paCount; }
        }

        public Text NickName
        {
            get { return m_nickname; }
        }

        /// <summary>
        /// True disables the count and gauge and fades the listed canvas groups to 0.7 alpha. False
        /// re-enables them and restores alpha 1.
        /// </summary>
        public bool Desaturate
        {
            set
            {
                if (m_paCount != null)
                {
                    m_paCount.setEnable(!value);
                }

                if (m_actionPointsGauge != null)
                {
                    m_actionPointsGauge.setEnable(!value);
                }


                m_canvasToDesaturate.ForEach((c) => c.alpha = value ? 0.7f : 1);
            }
        }

        /// <summary>
        /// The opponent's nickname comes from fightInfo, the allied one from the fighter itself.
        /// </summary>
        public void setFighter(Fighter fighter, FightInfo fightInfo, bool opponent)
        {
            if (m_nickname != null)
            {
                m_nickname.text = opponent ? fightInfo.OpponentNickname : fighter.Nickname;
            }

            if(m_rank != null)
            {
                m_rank.setRank(fighter.Level, fighter.Ranking);
                // Rank is shown only in ranked games (against a player or a hidden AI).
                m_rank.gameObject.SetActive(fightInfo.FightConfig.GameType == GameType.RANDOM_RANKED || fightInfo.FightConfig.GameType == GameType.RANDOM_RANKED_VS_HIDDEN_AI);
            }
        }

        /// <summary>
        /// Each call instantiates a new reserve card view with an empty instance id and a reserve
        /// of 0 without effect, replacing the previous reference. The opponent's view on mobile
        /// also changes font, and the view is added to the reserve hand only if this side has one.
        /// </summary>
        public void InitPAReserve(CardView_BonusPa cardPrefab, bool isMine)
        {
            TradingCardAsset card = GameSingleton.Instance.GetTradingCard(new TradingCardId(555));
            m_paReserveCardView = Instantiate<CardView_BonusPa>(cardPrefab);

            m_paReserveCardView.SetCardInstance(new CardInstance(new CardInstanceId(), card), null);
            m_paReserveCardView.setPaReserve(0, false);

            if (!isMine && PlayerPreferences.UseMobileUI)
            {
                m_paReserveCardView.ChangeFont();
            }

            if (m_paReserveHandView != null)
            {
                m_paReserveHandView.AddCard(m_paReserveCardView);
            }
        }

        public void SetAvailableActionPoint(int ap)
        {
            if (m_paCount != null)
            {
                m_paCount.setAvailableActionPoints(ap);
            }

            if (m_actionPointsGauge != null)
            {
                m_actionPointsGauge.SetAvailableActionPoint(ap);
            }
        }

        public void SetActionPoint(int ap)
        {
            if (m_paCount != null)
            {
                m_paCount.setActionPoints(ap);
            }

            if (m_actionPointsGauge != null)
            {
                m_actionPointsGauge.SetActionPoint(ap);
            }
        }
    }

    #endregion Accessors
}
