/*
 * Drives the match's drag and hover feedback. It listens to card drag, preview, play and
 * secondary-target events from GameSingleton, and to mouse target changes on the Board. From these
 * it shows target highlights, movement previews, affected-target tooltips, a card capacities
 * tooltip and delayed tooltips for whatever object is under the cursor. Highlights are kept per
 * type in one dictionary, and the whole dictionary is pushed to the playground after each change.
 * Hover tooltips are built by coroutines tracked in m_delayCoroutine. Awake registers the instance
 * in OmgMain and caches the board before OnEnable subscribes to the board, and OnDisable undoes
 * those subscriptions and frees what OnEnable created.
 */
using UnityEngine.Assertions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

public class MatchTooltipFactory : MonoBehaviour
{
    /// <summary>
    /// Passed to summon, aoe and dofus tooltips, and to the summon highlight toggles in
    /// DisableSummonHighlight and DisplayMovementTooltipMobile.
    /// </summary>
    [SerializeField]
    [Header("FightObject Tooltips")]
    private FightObjectTooltipParameters m_fightObjectTooltipParameters;
    /// <summary>
    /// Given to summon and aoe tooltips only while ShowSummonCardTooltips is on (null otherwise).
    /// Always given to dofus tooltips and played spell previews.
    /// </summary>
    [SerializeField]
    private CardTooltipParameters m_cardTooltipParameters;

    /// <summary>
    /// Picked by side.IsMine() for movement previews shown while hovering or dragging a summon.
    /// </summary>
    [SerializeField]
    [Header("Movement Tooltip")]
    private MovementTooltipDefinition m_movementTooltipAllied;
    [SerializeField]
    private MovementTooltipDefinition m_movementTooltipOpponent;
    /// <summary>
    /// Arrow definitions used only by CreateMovementArrowTooltip, picked by whether the moved
    /// summon IsMine.
    /// </summary>
    [SerializeField]
    private MovementTooltipDefinition m_movementArrowAllied;
    [SerializeField]
    private MovementTooltipDefinition m_movementArrowOpponent;

    /// <summary>
    /// Instantiated in each OnEnable and destroyed in OnDisable, so exactly one marker instance
    /// exists while the component is enabled.
    /// </summary>
    [SerializeField]
    [Header("Target Highlights")]
    private CellHighlight m_selectedCellPrefab;
    /// <summary>
    /// Both colors are passed with every highlight push to the playground.
    /// </summary>
    [SerializeField]
    private Color m_targetHighlightDisabledColor;
    [SerializeField]
    private Color m_targetHighlightColor;

    /// <summary>
    /// Turning tooltips off removes any shown or pending tooltip at once. Turning them back on
    /// shows nothing until the next physical mouse target change. Assigning the current value does
    /// nothing.
    /// </summary>
    public bool ShowTooltips
    {
        get
        {
            return m_showTooltips;
        }
        set
        {
            if (value != m_showTooltips)
            {
                if (!value)
                {
                    RemoveTooltip();
                }
                m_showTooltips = value;
            }
        }
    }

    /// <summary>
    /// The setter copies every non-null value into m_lastValidPlayableTarget. Resetting this
    /// property to null on cancel or on an invalid target therefore keeps the last valid primary
    /// target, which OnSecondaryTargetBegin reads.
    /// </summary>
    private CardTargetLocationPlayable lastPlayableTarget
    {
        get
        {
            return m_lastPlayableTarget;
        }
        set
        {
            if (value != null)
            {
                m_lastValidPlayableTarget = value;
            }
            m_lastPlayableTarget = value;
        }
    }

    private bool m_showTooltips = true;

    /// <summary>
    /// These per-category flags gate which hover coroutines OnMousePhysicalTargetChanged starts.
    /// Being non-serialized, they always start at their initial value of true.
    /// </summary>
    [System.NonSerialized]
    public bool ShowFightObjectTooltips = true;
    [System.NonSerialized]
    public bool ShowSummonCardTooltips = true;
    [System.NonSerialized]
    public bool ShowSummonMovementTooltips = true;
    [System.NonSerialized]
    public bool ShowAoeTooltips = true;
    [System.NonSerialized]
    public bool ShowDofusTooltips = true;
    [System.NonSerialized]
    public bool ShowGodTooltips = true;
    [System.NonSerialized]
    public bool ShowDeckTooltips = true;
    [System.NonSerialized]
    public bool ShowTrophyTooltips = true;

    /// <summary>
    /// Holds one entry per highlight type. Setting a type again replaces its sequence, which is
    /// stored as passed, without being copied into a list.
    /// </summary>
    private Dictionary<CardTargetHighlightType, IEnumerable<CardTargetLocationPlayable>> m_targetHighlights = new Dictionary<CardTargetHighlightType, IEnumerable<CardTargetLocationPlayable>>();
    private Board m_board = null;
    /// <summary>
    /// While either this or m_waitingForSecondaryTarget is set, hover tooltips are suppressed.
    /// </summary>
    private bool m_isDragging;
    private bool m_waitingForSecondaryTarget;
    private CardTargetLocationPlayable m_lastValidPlayableTarget;
    private CardTargetLocationPlayable m_lastPlayableTarget;
    private CellHighlight m_selectedCell;
    private ITooltip m_currentTooltip;
    private MovementTooltip m_movementTooltip;
    private CardCapacitiesTooltipUI m_cardCapacitiesTooltip;
    private GameObject m_godHighlight;
    private CardPreviewTooltip m_playedSpellPreview;
    /// <summary>
    /// The running hover-tooltip coroutine, if any. Each display coroutine resets it to null when
    /// it finishes.
    /// </summary>
    private Coroutine m_delayCoroutine;

    protected CardView m_draggedCard;

    /// <summary>
    /// Counts seconds of continuous mouse-button hold in the mobile summon tooltip, and is reset
    /// when the button is released.
    /// </summary>
    private float m_waitTimer;

    public CardCapacitiesTooltipUI CardCapacitiesTooltip
    {
        get
        {
            return m_cardCapacitiesTooltip;
        }
    }

    /// <summary>
    /// Clears the movement and affected previews and the UI tooltip. If a tooltip object exists it
    /// is released; only when none exists yet is the pending coroutine stopped instead.
    /// </summary>
    private void RemoveTooltip()
    {
        RemoveMovementTooltip();
        RemoveAffectedTooltip();

        if (m_currentTooltip != null)
        {
            m_currentTooltip.Release();
            m_currentTooltip = null;
        }
        else if (m_delayCoroutine != null)
        {
            StopCoroutine(m_delayCoroutine);
            m_delayCoroutine = null;
        }

        OmgMain.FrontGameUI.HideUITooltip(0);
    }

    /// <summary>
    /// Awake runs before OnEnable, so m_board is already set when OnEnable subscribes to its
    /// events.
    /// </summary>
    private void Awake()
    {
        OmgMain.MatchTooltipFactory = this;
        m_board = OmgMain.Playground.Board;
    }

    /// <summary>
    /// The capacities tooltip is created lazily and kept across enable cycles, so it is destroyed
    /// here rather than in OnDisable.
    /// </summary>
    private void OnDestroy()
    {
        m_board = null;
        OmgMain.MatchTooltipFactory = null;

        if (m_cardCapacitiesTooltip != null)
        {
            Destroy(m_cardCapacitiesTooltip.gameObject);
            m_cardCapacitiesTooltip = null;
        }
    }

    /// <summary>
    /// The selected-cell marker and the movement tooltip are recreated on every enable to mirror
    /// their release in OnDisable.
    /// </summary>
    public void OnEnable()
    {
        GameSingleton gameSingleton = GameSingleton.Instance;
        gameSingleton.OnCardDragBegin += OnCardDragBegin;
        gameSingleton.OnCardDragEnd += OnCardDragEnd;
        gameSingleton.OnCardDragCancelled += OnCardDragCancelled;
        gameSingleton.OnCardDragError += OnCardDragError;
        gameSingleton.OnCardPreviewBegin += OnCardPreviewBegin;
        gameSingleton.OnCardPreviewEnd += OnCardPreviewEnd;
        gameSingleton.OnCardPlayed += OnCardPlayed;

        gameSingleton.OnSecondaryTargetBegin += OnSecondaryTargetBegin;
        gameSingleton.OnSecondaryTargetEnd += OnSecondaryTargetEnd;

        m_board.OnMouseTargetChanged += OnMouseTargetChanged;
        m_board.OnMousePhysicalTargetChanged += OnMousePhysicalTargetChanged;
        m_selectedCell = GameObject.Instantiate(m_selectedCellPrefab);

        m_movementTooltip = new MovementTooltip();
    }

    /// <summary>
    /// The movement tooltip is released before RemoveTooltip runs; RemoveMovementTooltip's null
    /// check is what keeps this order working. GameSingleton may already be gone during teardown,
    /// which is why HasInstance is tested before unsubscribing.
    /// </summary>
    private void OnDisable()
    {
        if (m_movementTooltip != null)
        {
            m_movementTooltip.Release();
            m_movementTooltip = null;
        }

        if (m_selectedCell != null)
        {
            Destroy(m_selectedCell.gameObject);
            m_selectedCell = null;
        }

        RemoveTooltip();

        m_board.OnMouseTargetChanged -= OnMouseTargetChanged;
        m_board.OnMousePhysicalTargetChanged -= OnMousePhysicalTargetChanged;

        if (GameSingleton.HasInstance)
        {
            GameSingleton gameSingleton = GameSingleton.Instance;
            gameSingleton.OnCardDragBegin -= OnCardDragBegin;
            gameSingleton.OnCardDragEnd -= OnCardDragEnd;
            gameSingleton.OnCardDragCancelled -= OnCardDragCancelled;
            gameSingleton.OnCardDragError -= OnCardDragError;
            gameSingleton.OnCardPreviewBegin -= OnCardPreviewBegin;
            gameSingleton.OnCardPreviewEnd -= OnCardPreviewEnd;
            gameSingleton.OnCardPlayed -= OnCardPlayed;

            gameSingleton.OnSecondaryTargetBegin -= OnSecondaryTargetBegin;
            gameSingleton.OnSecondaryTargetEnd -= OnSecondaryTargetEnd;
        }
    }

    private void OnCardPreviewBegin(CardView card)
    {
        DisplayCardCapacitiesTooltip(card);
    }

    /// <summary>
    /// Passing the card makes the close apply only when the tooltip is attached to that same card.
    /// </summary>
    private void OnCardPreviewEnd(CardView card)
    {
        RemoveCardCapacitiesTooltip(card);
    }

    /// <summary>
    /// Finds the valid targets for the card's cast target with no primary target, highlights them
    /// as Target, and blinks the card's action point cost.
    /// </summary>
    private void OnCardDragBegin(CardView card)
    {
        m_isDragging = true;
        m_draggedCard = card;

        ICardInstance instance = card.CardInstance;
        CastTarget castTarget = instance.TradingCard.CardData.CastTarget;
        IEnumerable<CardTargetLocationPlayable> targets = OmgMain.CardTargetValidator.GetValidTargets(instance, castTarget, null);
        CreateTargetHighlights(targets, CardTargetHighlightType.Target);

        OmgMain.FrontGameUI.BlinkActionPoints(FightSide.Allied, OmgMain.FightInfo.Allied.GetActionPointCostFor(instance));
    }

    /// <summary>
    /// Ending a drag runs the same cleanup as cancelling it.
    /// </summary>
    private void OnCardDragEnd(CardView card, Vector3 pos, CardPlayingState playingState)
    {
        OnCardDragCancelled(card);
    }

    protected virtual void OnCardDragError(CardView cardView, bool dragEnable)
    {
        OmgMain.FrontGameUI.BlinkActionPoints(FightSide.Allied, 0);
    }

    /// <summary>
    /// Clears the drag state, unsnaps the card and removes every preview. Nulling
    /// lastPlayableTarget leaves m_lastValidPlayableTarget set, for a secondary target step that
    /// may follow.
    /// </summary>
    private void OnCardDragCancelled(CardView card)
    {
        OmgMain.FrontGameUI.BlinkActionPoints(FightSide.Allied, 0);
        m_isDragging = false;
        m_draggedCard = null;
        lastPlayableTarget = null;
        m_selectedCell.Hide();
        card.Snapped = false;

        RemoveMovementTooltip();
        RemoveAffectedTooltip();

        // All is used as a mask, so every stored type sharing a bit with it is removed.
        ClearTargetHighlights(CardTargetHighlightType.All);
    }

    /// <summary>
    /// Only the previews are cleared here; the drag state is reset by the drag end or cancel
    /// handlers.
    /// </summary>
    private void OnCardPlayed(CardView card)
    {
        RemoveAffectedTooltip();
        ClearTargetHighlights(CardTargetHighlightType.All);
    }

    /// <summary>
    /// Only acts while a card is being dragged. A valid playable target snaps the card to a cell or
    /// god position and shows movement or spell-effect previews. An invalid target unsnaps the card
    /// and clears those previews.
    /// </summary>
    private void OnMouseTargetChanged(CardTargetLocation target)
    {
        if (!m_isDragging || null == m_draggedCard)
        {
            return;
        }

        ICardInstance instance = m_draggedCard.CardInstance;

        if (OmgMain.CardTargetValidator.IsValid(instance, target))
        {
            var playableTarget = target as CardTargetLocationPlayable;

            if (playableTarget != null)
            {
                CardData data = instance.TradingCard.CardData;
                // From here on, target is the board's mouse target for this card's data, and that
                // is what the cell and god checks test. playableTarget keeps the validated
                // original, which feeds lastPlayableTarget and the affected-target search.
                target = m_board.GetMouseTargetForCard(data);

                lastPlayableTarget = playableTarget;

                Vector3 pos;
                if (target.IsCell)
                {
                    Coords coords = ((CardTargetCell)target).Coords;
                    Vector3 coordsVector = new Vector3(coords.x, coords.y, 0f);
                    pos = IsoWorld.IsoToWorld(coordsVector);

                    // Summons get a movement range preview. The cell marker is shown for them only
                    // when they have 0 movement points; every other card on a cell always shows
                    // it.
                    if (ShowSummonMovementTooltips && data.CardType == CardType.Summon)
                    {
                        int movementPoint = ((SummonCardData)data).MovementPoint;
                        DisplayMovementTooltip(movementPoint, FightSide.Allied, coords);
                        DisplayMovementHighlight(FightSide.Allied, coords);

                        if (movementPoint == 0)
                        {
                            m_selectedCell.Display(coords);
                        }
                    }
                    else
                    {
                        m_selectedCell.Display(coords);
                    }
                }
                else if (target.IsGod)
                {
                    bool isMyAvatar = ((CardTargetGod)target).IsMyAvatar;

                    // With the mobile UI the card snaps to the HUD god visual; otherwise it snaps
                    // to the god view on the board.
                    if (PlayerPreferences.UseMobileUI)
                    {
                        pos = isMyAvatar ? OmgMain.FrontGameUI.PlayerHud.GodVisual.transform.position : OmgMain.FrontGameUI.OpponentHud.GodVisual.transform.position;
                    }
                    else
                    {
                        pos = isMyAvatar ? m_board.AllyGodView.transform.position : m_board.OpponentGodView.transform.position;
                    }

                }
                else
                {
                    // A target that is neither a cell nor a god leaves the card unsnapped,
                    // although lastPlayableTarget has already been updated.
                    return;
                }

                m_draggedCard.Snapped = true;
                m_draggedCard.SnappedPosition = pos;

                // With two or more highlight targets the list overload is used, with exactly one
                // the single-target overload on element 0. With none, no affected highlights are
                // created.
                if (data.CardType == CardType.Spell)
                {
                    List<CastTarget> targetsToHighlightOnCast = instance.TradingCard.CardData.TargetsToHighlightOnCast;
                    int count = targetsToHighlightOnCast.Count;
                    if (count > 0)
                    {
                        IEnumerable<CardTargetLocationPlayable> affectedPlayable = count > 1
                            ? OmgMain.CardTargetAffectedSelector.GetAffectedTargets(instance, targetsToHighlightOnCast, playableTarget)
                            : OmgMain.CardTargetAffectedSelector.GetAffectedTargets(instance, targetsToHighlightOnCast[0], playableTarget);
                        CreateTargetHighlights(affectedPlayable, CardTargetHighlightType.Affected);
                        DisplayAffectedTooltip(affectedPlayable);
                    }
                }
            }
        }
        else
        {
            // Clears the movement and affected previews, but not the Target highlights set at drag
            // begin.
            m_draggedCard.Snapped = false;
            m_selectedCell.Hide();
            lastPlayableTarget = null;
            ClearMovementHighlight();
            ClearAffectedHighlight();
            RemoveMovementTooltip();
            RemoveAffectedTooltip();
        }
    }

    /// <summary>
    /// Each change first removes the previous tooltip and any pending coroutine. It then starts a
    /// delayed coroutine chosen by the target's runtime type; a null target just clears.
    /// FightObjects other than the three listed types get no tooltip.
    /// </summary>
    private void OnMousePhysicalTargetChanged(WithCardTargetLocation target)
    {
        if (!m_showTooltips)
        {
            return;
        }

        if (m_isDragging || m_waitingForSecondaryTarget)
        {
            return;
        }

        RemoveTooltip();
        // This explicit stop is needed because RemoveTooltip stops the coroutine only when no
        // tooltip object exists.
        if (m_delayCoroutine != null)
        {
            StopCoroutine(m_delayCoroutine);
            m_delayCoroutine = null;
        }
        if (target != null)
        {
            if (target is FightObject)
            {
                if (target is SummonController)
                {
                    // Started if either summon flag is on; the coroutine checks each flag on its
                    // own.
                    if (ShowSummonCardTooltips || ShowSummonMovementTooltips)
                    {
                        SummonController summonCtrl = (SummonController)target;
                        m_delayCoroutine = StartCoroutine(DisplaySummonTooltip(summonCtrl));
                    }
                }
                else if (target is AoeController)
                {
                    if (ShowAoeTooltips)
                    {
                        AoeController aoeCtrl = (AoeController)target;
                        m_delayCoroutine = StartCoroutine(DisplayAoeTooltip(aoeCtrl));
                    }
                }
                else if (target is DofusView)
                {
                    if (ShowDofusTooltips)
                    {
                        DofusView dofus = (DofusView)target;
                        m_delayCoroutine = StartCoroutine(DisplayDofusTooltip(dofus));
                    }
                }
            }
            else if (target is GodView)
            {
                if (ShowGodTooltips)
                {
                    GodView god = (GodView)target;
                    m_delayCoroutine = StartCoroutine(DisplayGodTooltip(god));
                }
            }
            else if (target is BoardPile)
            {
                if (ShowDeckTooltips)
                {
                    BoardPile deck = (BoardPile)target;
                    m_delayCoroutine = StartCoroutine(DisplayDeckTooltip(deck));
                }
            }
            else if (target is TrophyView)
            {
                if (ShowTrophyTooltips)
                {
                    TrophyView trophy = (TrophyView)target;
                    m_delayCoroutine = StartCoroutine(DisplayTrophyTooltip(trophy));
                }
            }
        }
    }

    /// <summary>
    /// Searches secondary targets relative to the last valid primary target. SecondaryTarget must
    /// hold at least one entry, since First throws on an empty sequence. The waiting flag is set
    /// only when targets exist, so OnSecondaryTargetEnd clears highlights only for a begin that
    /// created them.
    /// </summary>
    private void OnSecondaryTargetBegin(CardView card)
    {
        CardTargetLocationPlayable playableTarget = m_lastValidPlayableTarget;

        CastTarget castTarget = card.TradingCard.CardData.SecondaryTarget.First();
        IEnumerable<CardTargetLocationPlayable> targets = OmgMain.CardTargetValidator.GetValidTargets(card.CardInstance, castTarget, playableTarget);
        if (targets.Any())
        {
            m_waitingForSecondaryTarget = true;
            CreateTargetHighlights(targets, CardTargetHighlightType.Target);
        }
    }

    private void OnSecondaryTargetEnd(CardView card, CardTargetLocation location, CardTargetLocation secondaryLocation, CardPlayingState state)
    {
        if (m_waitingForSecondaryTarget)
        {
            ClearTargetHighlights(CardTargetHighlightType.Target);
            m_waitingForSecondaryTarget = false;
        }
    }

    /// <summary>
    /// Overwrites or adds the sequence for this type, then pushes all stored types to the
    /// playground together.
    /// </summary>
    public void CreateTargetHighlights(IEnumerable<CardTargetLocationPlayable> targets, CardTargetHighlightType type)
    {
        if (m_targetHighlights.ContainsKey(type))
        {
            m_targetHighlights[type] = targets;
        }
        else
        {
            m_targetHighlights.Add(type, targets);
        }

        UpdateTargetHighlights();
    }

    /// <summary>
    /// A stored type is removed when its bits overlap the mask. Keys are gathered first because
    /// removing entries while enumerating Keys would invalidate the enumerator. No push happens
    /// when nothing matched.
    /// </summary>
    public void ClearTargetHighlights(CardTargetHighlightType type)
    {
        List<CardTargetHighlightType> typesToDelete = new List<CardTargetHighlightType>();
        foreach (CardTargetHighlightType keyType in m_targetHighlights.Keys)
        {
            if ((keyType & type) != 0)
            {
                typesToDelete.Add(keyType);
            }
        }

        if (typesToDelete.Count > 0)
        {
            foreach (CardTargetHighlightType typeToDelete in typesToDelete)
            {
                m_targetHighlights.Remove(typeToDelete);
            }

            UpdateTargetHighlights();
        }
    }

    /// <summary>
    /// Exceptions from the playground are logged rather than thrown, so a failing display does not
    /// abort the event handler that caused it.
    /// </summary>
    private void UpdateTargetHighlights()
    {
        try
        {
            OmgMain.Playground.DisplayTargetHighlights(m_targetHighlights, m_targetHighlightColor, m_targetHighlightDisabledColor);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Re-sends the current highlights unchanged, with the same error logging as the private
    /// update.
    /// </summary>
    public void RefreshTargetHighlights()
    {
        try
        {
            OmgMain.Playground.DisplayTargetHighlights(m_targetHighlights, m_targetHighlightColor, m_targetHighlightDisabledColor);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Highlights cells in the summon's row. When the allied side matches a non-reversed iso world,
    /// the call passes coords.x + 1 and ColumnCount - coords.x - 1; otherwise it passes ColumnCount
    /// - coords.x and coords.x. With 8 columns and x = 2, that is 3 and 5 in the first branch and 6
    /// and 2 in the second.
    /// </summary>
    public void DisplayMovementHighlight(FightSide side, Coords coords)
    {
        IEnumerable<CardTargetLocationPlayable> movementTargets;

        if ((side == FightSide.Allied) == !IsoWorld.reversed)
        {
            movementTargets = BoardHelper.GetCardTargets((c) => c.y == coords.y, coords.x + 1, Board.ColumnCount - coords.x - 1, side);
        }
        else
        {
            movementTargets = BoardHelper.GetCardTargets((c) => c.y == coords.y, Board.ColumnCount - coords.x, coords.x, side);
        }

        CreateTargetHighlights(movementTargets, CardTargetHighlightType.Movement);
    }

    public void ClearMovementHighlight()
    {
        ClearTargetHighlights(CardTargetHighlightType.Movement);
    }

    public void ClearAffectedHighlight()
    {
        ClearTargetHighlights(CardTargetHighlightType.Affected);
    }

    /// <summary>
    /// On mobile, waits for any played spell preview to clear, then shows the movement preview. It
    /// then needs the button held for 0.7 s without a break: holding for 0.4 s and releasing resets
    /// the timer to 0. On desktop it shows the preview, then waits at least one frame and until the
    /// mouse stops. Any drag starting during the mobile waits ends the coroutine without a tooltip.
    /// </summary>
    private IEnumerator DisplaySummonTooltip(SummonController summon)
    {
        if (PlayerPreferences.UseMobileUI)
        {
            while (m_playedSpellPreview != null)
            {
                yield return null;

                if (m_isDragging)
                {
                    yield break;
                }
            }

            if (ShowSummonMovementTooltips)
            {
                DisplayMovementTooltipMobile(summon.MovementPoints, summon.FightSide, summon.Coords, summon, m_fightObjectTooltipParameters);
            }

            m_waitTimer = 0;
            while (m_waitTimer < 0.7f)
            {
                if (Input.GetMouseButton(0))
                {
                    m_waitTimer += Time.deltaTime;
                }
                else
                {
                    m_waitTimer = 0;
                }

                yield return null;

                if (m_isDragging)
                {
                    yield break;
                }
            }
        }
        else
        {
            if (ShowSummonMovementTooltips)
            {
                DisplayMovementTooltip(summon.MovementPoints, summon.FightSide, summon.Coords);
            }
            do
            {
                yield return null;
            } while (m_board.MouseIsMoving);
        }

        // The tooltip is built only once the summon has finished initializing or has failed to.
        if (null != summon)
        {
            while (!summon.IsInitialized && !summon.InitializationHasFailed)
            {
                yield return null;
            }

            m_currentTooltip = new SummonTooltip(summon, m_fightObjectTooltipParameters, ShowSummonCardTooltips ? m_cardTooltipParameters : null);
            m_currentTooltip.Create();
        }

        // Marks that no coroutine is pending, so RemoveTooltip no longer tries to stop it.
        m_delayCoroutine = null;
    }

    /// <summary>
    /// Runs only on desktop; on mobile it finishes immediately without a tooltip. An aoe already
    /// marked Failed is skipped; otherwise the coroutine waits for Loaded before creating the
    /// tooltip.
    /// </summary>
    private IEnumerator DisplayAoeTooltip(AoeController aoe)
    {
        if (!PlayerPreferences.UseMobileUI)
        {

            do
            {
                yield return null;
            } while (m_board.MouseIsMoving);

            if (null != aoe && aoe.initializationState != AoeController.InitilizationState.Failed)
            {
                while (aoe.initializationState != AoeController.InitilizationState.Loaded)
                {
                    yield return null;
                }

                m_currentTooltip = new AoeTooltip(aoe, m_fightObjectTooltipParameters, ShowSummonCardTooltips ? m_cardTooltipParameters : null);
                m_currentTooltip.Create();
            }
        }

        m_delayCoroutine = null;
    }

    /// <summary>
    /// The dofus, god, trophy and deck coroutines all wait at least one frame and until the mouse
    /// stops moving, then create their tooltip.
    /// </summary>
    private IEnumerator DisplayDofusTooltip(DofusView dofus)
    {
        do
        {
            yield return null;
        } while (m_board.MouseIsMoving);

        if (null != dofus)
        {
            m_currentTooltip = new DofusTooltip(dofus, m_fightObjectTooltipParameters, m_cardTooltipParameters);
            m_currentTooltip.Create();
        }

        m_delayCoroutine = null;
    }

    private IEnumerator DisplayGodTooltip(GodView god)
    {
        do
        {
            yield return null;
        } while (m_board.MouseIsMoving);

        if (null != god)
        {
            m_currentTooltip = new GodTooltip(god);
            m_currentTooltip.Create();
        }

        m_delayCoroutine = null;
    }

    private IEnumerator DisplayTrophyTooltip(TrophyView trophy)
    {
        do
        {
            yield return null;
        } while (m_board.MouseIsMoving);

        if (null != trophy)
        {
            m_currentTooltip = new TrophyTooltip(trophy);
            m_currentTooltip.Create();
        }

        m_delayCoroutine = null;
    }

    private IEnumerator DisplayDeckTooltip(BoardPile deck)
    {
        do
        {
            yield return null;
        } while (m_board.MouseIsMoving);

        if (null != deck)
        {
            m_currentTooltip = new DeckTooltip(deck);
            m_currentTooltip.Create();
        }

        m_delayCoroutine = null;
    }

    public void DisableSummonHighlight(SummonController summon)
    {
        summon.DisableHighlight(m_fightObjectTooltipParameters);
    }

    /// <summary>
    /// Requires a trading card, and closes any open capacities tooltip first. A card without
    /// capacities gets none. Fade-in is 0 during the tutorial and 1 otherwise. The tooltip object
    /// is instantiated once and reused.
    /// </summary>
    public void DisplayCardCapacitiesTooltip(CardView cardView)
    {
        if (!cardView.CardInstance.HasTradingCard)
        {
            return;
        }

        RemoveCardCapacitiesTooltip();

        //The card doesn't has any capacity
        if (!cardView.TradingCard.CardDataAsset.HasCapacities())
        {
            return;
        }

        float fadeIn = OmgMain.FightInfo.FightConfig.IsTuto ? 0f : 1f;
        if (m_cardCapacitiesTooltip == null)
        {
            m_cardCapacitiesTooltip = GameObject.Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
        }

        m_cardCapacitiesTooltip.attachToCard(cardView, CardCapacitiesTooltipUI.HorizontalAlignement.AUTOMATIC, CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM, null, null);
        m_cardCapacitiesTooltip.Open(fadeIn, 0.2f, 0.05f);
    }

    /// <summary>
    /// With no card given it always closes. With a card, it closes only if the tooltip is attached
    /// to that card, so ending one card's preview does not close another's. The object is closed,
    /// not destroyed, for reuse.
    /// </summary>
    public void RemoveCardCapacitiesTooltip(CardView cardView = null)
    {
        if (m_cardCapacitiesTooltip == null)
        {
            return;
        }

        if (cardView != null && m_cardCapacitiesTooltip.CardView.CardInstanceId != cardView.CardInstanceId)
        {
            return;
        }

        m_cardCapacitiesTooltip.Close(0f, 0f);
    }

    public void DisplayMovementTooltip(int movementPoints, FightSide side, Coords coords)
    {
        MovementTooltipDefinition def = side.IsMine() ? m_movementTooltipAllied : m_movementTooltipOpponent;
        m_movementTooltip.Create(def, coords, side, movementPoints, true);
    }

    /// <summary>
    /// Besides the movement preview, highlights the summon and adds an OnClear handler that removes
    /// the highlight when the movement tooltip is cleared.
    /// </summary>
    public void DisplayMovementTooltipMobile(int movementPoints, FightSide side, Coords coords, SummonController summon, FightObjectTooltipParameters parameters)
    {
        MovementTooltipDefinition def = side.IsMine() ? m_movementTooltipAllied : m_movementTooltipOpponent;
        m_movementTooltip.Create(def, coords, side, movementPoints, true);

        if (summon != null && parameters != null)
        {
            m_movementTooltip.OnClear += () =>
            {
                summon.Highlight(false, parameters);
            };
            summon.Highlight(true, parameters);
        }
    }

    /// <summary>
    /// The null check covers calls after OnDisable has released the movement tooltip, including the
    /// RemoveTooltip call made inside OnDisable itself.
    /// </summary>
    public void RemoveMovementTooltip()
    {
        if (m_movementTooltip != null)
        {
            m_movementTooltip.Clear(true);
        }
    }

    public void DisplayAffectedTooltip(IEnumerable<CardTargetLocationPlayable> list)
    {
        m_board.ShowAffectedTooltip(list);
    }

    public void RemoveAffectedTooltip()
    {
        m_board.HideAffectedTooltip();
    }

    /// <summary>
    /// On mobile, removes any summon tooltip, retrying every 0.15 s until none remains. It then
    /// waits until ClearPlayedSpellPreview has released the previous preview before creating and
    /// fading in the new one. A preview never cleared blocks later calls and mobile summon
    /// tooltips.
    /// </summary>
    public IEnumerator DisplayPlayedSpellPreview(CardInstance cardInstance, Fighter fighter, bool isMine)
    {
        if (PlayerPreferences.UseMobileUI)
        {
            while ((m_currentTooltip != null) && (m_currentTooltip is SummonTooltip))
            {
                RemoveTooltip();
                yield return new WaitForSeconds(0.15f);
            }
        }

        while (m_playedSpellPreview != null)
        {
            yield return null;
        }

        m_playedSpellPreview = new CardPreviewTooltip(m_cardTooltipParameters, cardInstance);
        m_playedSpellPreview.Create(fighter, isMine);


        yield return m_playedSpellPreview.FadeIn();
    }

    /// <summary>
    /// Fades out before releasing. Nulling the field lets the next preview, and waiting mobile
    /// summon tooltips, proceed.
    /// </summary>
    public IEnumerator ClearPlayedSpellPreview()
    {
        if (m_playedSpellPreview != null)
        {
            yield return m_playedSpellPreview.FadeOut();
            m_playedSpellPreview.Release();
            m_playedSpellPreview = null;
        }
    }

    /// <summary>
    /// The event must concern a SummonController. Movement points are the absolute x distance:
    /// From.x 1 and To.x 4 give 3. The returned tooltip is not tracked by this class, so the caller
    /// owns it.
    /// </summary>
    public MovementTooltip CreateMovementArrowTooltip(FightObjectMovedEvent evt)
    {
        SummonController summon = m_board.GetFightObject(evt.ConcernedFightObject) as SummonController;
        MovementTooltipDefinition def = summon.IsMine ? m_movementArrowAllied : m_movementArrowOpponent;
        int movementPoints = Mathf.Abs(evt.To.x - evt.From.x);
        MovementTooltip mt = new MovementTooltip();
        mt.Create(def, summon.Coords, summon.FightSide, movementPoints, false);
        return mt;
    }
}
