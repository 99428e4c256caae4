/*
 * Builds and runs the visible fight board: the cell grid, both gods, the four card piles and the
 * tint groups are set up from a PlaygroundView.LoadParameters, and summons, aoes and dofuses are
 * tracked both in typed lists and in one dictionary keyed by object id. A coroutine started
 * through StartInputs turns the pointer into a CardTargetLocation each frame. It raycasts the
 * board, maps the hit to cell coordinates and looks up the object on that cell. Enter, exit and
 * removal notifications feed a current, next and pending target set that the coroutine applies.
 * InitializeEnvironment must run before StartInputs, because the input coroutine raycasts through
 * the camera stored there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Core;
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using Button = UnityEngine.UI.Button;
using Object = UnityEngine.Object;

/// <summary>
/// The class containing the logic for the managment of the board.
/// </summary>
public class Board : MonoBehaviour
{
    /// <summary>
    /// How much column the board has.
    /// </summary>
    public const int ColumnCount = 10;

    /// <summary>
    /// How much line the board has.
    /// </summary>
    public const int LineCount = 5;

    // SERIALIZED
    [Header("Cells")]
    [SerializeField]
    protected BoardCellCollection m_cellCollection;

    /// <summary>
    /// Board-side god holders; under the mobile UI they are deactivated and no GodView is created
    /// in them.
    /// </summary>
    [Header("Gods")]
    [SerializeField]
    private BoardGodView m_allyBoardGodView;

    [SerializeField]
    private BoardGodView m_opponentBoardGodView;

    /// <summary>
    /// Each side's drawing and discard pile is given that side's card back in InitializePiles.
    /// </summary>
    [SerializeField]
    [Header("Card Piles")]
    protected BoardPile m_allyDrawingPile;

    [SerializeField]
    protected BoardPile m_allyDiscardPile;
    [SerializeField]
    protected BoardPile m_opponentDrawingPile;
    [SerializeField]
    protected BoardPile m_opponentDiscardPile;

    /// <summary>
    /// Trophy slots are only exposed through properties; nothing in this class initializes or
    /// updates them.
    /// </summary>
    [Header("Trophy Slots")]
    [SerializeField]
    protected TrophySlots m_allyTrophySlots;
    [SerializeField]
    protected TrophySlots m_opponentTrophySlots;

    /// <summary>
    /// Filled from the matching EnvironmentDefinition in InitializeEnvironment.
    /// </summary>
    [SerializeField]
    [Header("Sprite References")]
    protected EnvironmentDefinition.SpriteReferences m_allySpriteReferences;
    [SerializeField]
    protected EnvironmentDefinition.SpriteReferences m_opponentSpriteReferences;

    /// <summary>
    /// Tinted once from the background's board color at setup, then recolored by
    /// SetBoardColorModifier during target highlighting.
    /// </summary>
    [SerializeField]
    protected TintedSpriteRendererGroup[] m_boardTintGroups;

    /// <summary>
    /// Prefab instantiated once per cell of the newly reached spawn column in ExpandSpawnAreaSize.
    /// </summary>
    [Header("Prefabs")]
    [SerializeField]
    protected GameObject m_spawnAreaSizeChanged;

    // NOT SERIALIZED
    private GodView m_allyGodView;
    /// <summary>
    /// Created by BoardGodView.Initialize; stays null under the mobile UI or when no avatar is
    /// supplied, and every user checks for null.
    /// </summary>
    private GodView m_opponentGodView;
    /// <summary>
    /// Camera used to turn the pointer position into a ray in CheckInputs; it stays null until
    /// InitializeEnvironment runs.
    /// </summary>
    private Camera m_camera;
    private EnvironmentDefinition m_allyEnvironmentDefinition;
    private EnvironmentDefinition m_opponentEnvironmentDefinition;

    /// <summary>
    /// The list of isoObjects registered in the world.
    /// </summary>
    private readonly List<IsoObject> m_isoObjects = new List<IsoObject>(32);

    /// <summary>
    /// The list of summons in this board.
    /// </summary>
    private readonly List<SummonController> m_summons = new List<SummonController>(32);

    /// <summary>
    /// The list of the aoes in this board.
    /// </summary>
    private readonly List<AoeController> m_aoes = new List<AoeController>(32);

    /// <summary>
    /// The list of Dofuses in this Board.
    /// </summary>
    private readonly List<DofusView> m_dofuses = new List<DofusView>(2);

    /// <summary>
    /// Driven by Update and LateUpdate below, after InitializeEnvironment has given it its cameras.
    /// </summary>
    private CameraPlayground m_cameraPlayGround = new CameraPlayground();

    // PUBLIC

    public BoardGodView AllyBoardGodView
    {
        // Like the other accessors here, returns the serialized reference itself.
        get
        {
            return m_allyBoardGodView;
        }
    }
    public BoardGodView OpponentBoardGodView
    {
        get
        {
            return m_opponentBoardGodView;
        }
    }

    public BoardPile AllyDrawingPile
    {
        get
        {
            return m_allyDrawingPile;
        }
    }

    public BoardPile AllyDiscardPile
    {
        get
        {
            return m_allyDiscardPile;
        }
    }
    public BoardPile OpponentDrawingPile
    {
        get
        {
            return m_opponentDrawingPile;
        }
    }

    public BoardPile OpponentDiscardPile
    {
        get
        {
            return m_opponentDiscardPile;
        }
    }
    public TrophySlots AllyTrophySlots
    {
        get
        {
            return m_allyTrophySlots;
        }
    }

    public TrophySlots OpponentTrophySlots
    {
        get
        {
            return m_opponentTrophySlots;
        }
    }

    /// <summary>
    /// Returns the live list, not a copy; adding or removing through it bypasses
    /// AddSummon/RemoveSummon and leaves m_fightObjects and the targeting state out of step.
    /// </summary>
    public List<SummonController> Summons
    {
        get
        {
            return m_summons;
        }
    }

    /// <summary>
    /// Live list; mutate it only through AddAoe and RemoveAoe so the id dictionary stays in step.
    /// </summary>
    public List<AoeController> Aoes
    {
        get
        {
            return m_aoes;
        }
    }

    /// <summary>
    /// Live list; entries are added through AddDofus, which also registers them by id.
    /// </summary>
    public List<DofusView> Dofuses
    {
        get
        {
            return m_dofuses;
        }
    }

    public GodView AllyGodView
    {
        get
        {
            return m_allyGodView;
        }
    }

    public GodView OpponentGodView
    {
        get
        {
            return m_opponentGodView;
        }
    }

    /// <summary>
    /// Null until InitializeEnvironment has stored the definition from the load parameters.
    /// </summary>
    public EnvironmentDefinition GetAllyEnvironmentDefinition()
    {
        return m_allyEnvironmentDefinition;
    }

    public EnvironmentDefinition GetOpponentEnvironmentDefinition()
    {
        return m_opponentEnvironmentDefinition;
    }

    public EnvironmentDefinition.SpriteReferences GetOpponentSpriteReferences()
    {
        return m_opponentSpriteReferences;
    }

    /// <summary>
    /// Sets up the camera, cells, sprite references and board tint from the load parameters; it
    /// must run before StartInputs because CheckInputs raycasts through m_camera.
    /// </summary>
    public void InitializeEnvironment(PlaygroundView.LoadParameters loadParameters)
    {
        // CAMERA
        m_camera = OmgMain.CameraBoard;
        // Unity's overloaded null check also catches a destroyed camera, so a missing board camera
        // falls back to the main camera.
        if (null == m_camera)
        {
            m_camera = Camera.main;
        }

        // The camera playground is always given Camera.main, even when the board raycasts through
        // a separate board camera.
        m_cameraPlayGround.Initialize(Camera.main, GameSingleton.Instance.CameraUI);

        EnvironmentDefinition allyEnvironmentDefinition = loadParameters.allyEnvironmentDefinition;
        EnvironmentDefinition opponentEnvironmentDefinition = loadParameters.opponentEnvironmentDefinition;
        EnvironmentBackgroundDefinition backgroundDefinition = loadParameters.backgroundDefinition;

        // Kept so the Get…EnvironmentDefinition accessors can hand them out later.
        m_allyEnvironmentDefinition = allyEnvironmentDefinition;
        m_opponentEnvironmentDefinition = opponentEnvironmentDefinition;

        // CELLS
        m_cellCollection.Initialize(allyEnvironmentDefinition, opponentEnvironmentDefinition, backgroundDefinition);

        // SPRITES
        m_allySpriteReferences.Initialize(allyEnvironmentDefinition);
        m_opponentSpriteReferences.Initialize(opponentEnvironmentDefinition);
        // With no background definition the tint is white, so the board sprites keep their own
        // colors.
        Color boardColor = (null == backgroundDefinition) ? Color.white : backgroundDefinition.BoardColorModifier;
        for (int i = 0, length = m_boardTintGroups.Length; i < length; ++i)
        {
            m_boardTintGroups[i].SetSpriteColors(boardColor);
        }
    }

    /// <summary>
    /// Both piles of one side share that side's card back; the opponent's back may differ from the
    /// ally's.
    /// </summary>
    public void InitializePiles(PlaygroundView.LoadParameters loadParameters)
    {
        CardBackAsset allyCardBack = loadParameters.allyCardback;
        CardBackAsset opponentCardBack = loadParameters.opponentCardback;

        m_allyDrawingPile.Initialize(allyCardBack);
        m_allyDiscardPile.Initialize(allyCardBack);
        m_opponentDrawingPile.Initialize(opponentCardBack);
        m_opponentDiscardPile.Initialize(opponentCardBack);
    }

    /// <summary>
    /// Reads both sides' avatar, pedestal, trophy and emotes, then either hides the board god
    /// holders (mobile UI) or builds a GodView in each.
    /// </summary>
    public void InitializeGodViews(PlaygroundView.LoadParameters loadParameters)
    {
        // Ally
        GodView allyGodView = loadParameters.allyGodView;
        Sprite allyPedestal = loadParameters.allyPedestal;
        Sprite allyTrophy = loadParameters.allyTrophy;
        string allyTrophyText = loadParameters.allyTrophyText;
        Emote[] allyEmotes = loadParameters.allyEmotes;

        // Opponent
        GodView opponentGodView = loadParameters.opponentGodView;
        Sprite opponentPedestal = loadParameters.opponentPedestal;
        Sprite opponentTrophy = loadParameters.opponentTrophy;
        string opponentTrophyText = loadParameters.opponentTrophyText;
        Emote[] opponentEmotes = loadParameters.opponentEmotes;

        // In the mobile UI branch m_allyGodView and m_opponentGodView are left untouched, which
        // from a fresh board means null, so the gods' intro animation and color changes are
        // skipped.
        if (PlayerPreferences.UseMobileUI)
        {
            m_allyBoardGodView.gameObject.SetActive(false);
            m_opponentBoardGodView.gameObject.SetActive(false);
        }
        else
        {
            InitializeGodView(ref m_allyGodView, m_allyBoardGodView, allyGodView, allyPedestal, allyTrophy, allyTrophyText, allyEmotes, true);
            InitializeGodView(ref m_opponentGodView, m_opponentBoardGodView, opponentGodView, opponentPedestal, opponentTrophy, opponentTrophyText, opponentEmotes, false);
        }
    }

    /// <summary>
    /// Destroys any earlier view in the slot first, so calling it again replaces the god instead of
    /// stacking a second one; a null avatar leaves the slot empty.
    /// </summary>
    private void InitializeGodView(ref GodView godView, BoardGodView boardGodView, GodView avatar, Sprite pedestal, Sprite trophy, string trophyText, Emote[] emotes, bool isMine)
    {
        CleanGodView(ref godView, boardGodView);
        if (null != avatar)
        {
            godView = boardGodView.Initialize(avatar, pedestal, trophy, trophyText, emotes, isMine);
        }
    }

    /// <summary>
    /// Destroy is only called in play mode, because Unity does not allow deferred Destroy in edit
    /// mode; the reference is cleared in both cases.
    /// </summary>
    private void CleanGodView<T>(ref T view, BoardGodView boardGodView) where T : Component
    {
        if (null != view && Application.isPlaying)
        {
            Destroy(view.gameObject);
        }
        view = null;
    }

    /// <summary>
    /// Sets how many lines each side's spawn area covers, with no marker effect;
    /// ExpandSpawnAreaSize does the same and also spawns the size-change prefab.
    /// </summary>
    public void InitializeSpawnArea(FightSide side, int spawnAreaSize, EnvironmentDefinition definition)
    {
        if (side == FightSide.Allied)
        {
            m_cellCollection.SetAllySpawnLineCount(spawnAreaSize, definition);
        }
        else
        {
            m_cellCollection.SetOpponentSpawnLineCount(spawnAreaSize, definition);
        }
    }

    // TARGET MANAGMENT

    /// <summary>
    /// A delegate send at each new mouseover target.
    /// </summary>
    public Action<CardTargetLocation> OnMouseTargetChanged;

    /// <summary>
    /// A delegate sent at each new physical mouseover target.
    /// </summary>
    public Action<WithCardTargetLocation> OnMousePhysicalTargetChanged;

    /// <summary>
    /// A bool to know if the mouse is currently moving.
    /// </summary>
    public bool MouseIsMoving { get; protected set; }

    /// <summary>
    /// The boolean value representing the inputs state.
    /// </summary>
    protected bool m_inputsStartted = false;

    /// <summary>
    /// Check or not if the inputs are handled atm.
    /// </summary>
    protected bool m_handlesInputs = false;

    /// <summary>
    /// The coroutine for the inputs checks.
    /// </summary>
    protected Coroutine m_inputCoroutine = null;

    /// <summary>
    /// The current target of the mouse, in term of CardTargetLocation.
    /// </summary>
    public CardTargetLocation CurrentMouseTarget
    {
        get
        {
            return m_currentMouseTarget;
        }
    }
    protected CardTargetLocation m_currentMouseTarget = null;

    /// <summary>
    /// The current physical mouse target, to check when cards change the current targets conditions.
    /// </summary>
    public WithCardTargetLocation CurrentPhysicalMouseTarget
    {
        get
        {
            return m_currentPhysicalMouseTarget;
        }
    }

    /// <summary>
    /// Target currently applied; Locked means it came from an enter notification and stops the
    /// board raycast from replacing it; Invalidated means the pointer left it or it was removed,
    /// and the coroutine should clear it.
    /// </summary>
    protected WithCardTargetLocation m_currentPhysicalMouseTarget = null;
    protected bool m_currentPhysicalMouseTargetLocked = false;
    protected bool m_currentPhysicalMouseTargetInvalidated = false;

    /// <summary>
    /// Target queued by a notification while inputs run, applied by CheckInputs on its next pass.
    /// </summary>
    protected WithCardTargetLocation m_nextPhysicalMouseTarget = null;
    protected bool m_nextPhysicalMouseTargetLocked = false;

    /// <summary>
    /// Target remembered while inputs are off; EnableInputs moves it into the next slot so hovering
    /// resumes where it was.
    /// </summary>
    protected WithCardTargetLocation m_pendingPhysicalMouseTarget = null;
    protected bool m_pendingPhysicalMouseTargetLocked = false;

    /// <summary>
    /// Starts the inputs.
    /// </summary>
    public void StartInputs()
    {
        // Until this flag is set, UpdateInputsState ignores every call, so outside code can toggle
        // input state before the board is ready without starting the coroutine.
        m_inputsStartted = true;
        UpdateInputsState();
    }

    /// <summary>
    /// Updates the inputs state
    /// </summary>
    public void UpdateInputsState()
    {
        // Ignored until StartInputs has run.
        if (!m_inputsStartted)
        {
            return;
        }

        // Any positive disable count turns board input off; input comes back only when every
        // holder has released it and UpdateInputsState runs again.
        if (OmgMain.DisableBoardInputCount > 0)
        {
            DisableInputs();
        }
        else
        {
            EnableInputs();
        }
    }

    /// <summary>
    /// Enables the inputs.
    /// </summary>
    private void EnableInputs()
    {
        // Starts the polling coroutine only once; repeated enables do not stack coroutines.
        if (m_inputCoroutine == null)
        {
            m_inputCoroutine = StartCoroutine(CheckInputs());
        }

        // Only on the off-to-on transition is the pending target promoted to next; CheckInputs
        // then applies it with its saved lock state.
        if (!m_handlesInputs)
        {
            if (m_pendingPhysicalMouseTarget != null)
            {
                m_nextPhysicalMouseTarget = m_pendingPhysicalMouseTarget;
                m_nextPhysicalMouseTargetLocked = m_pendingPhysicalMouseTargetLocked;
                m_pendingPhysicalMouseTarget = null;
            }

            m_handlesInputs = true;
        }
    }

    /// <summary>
    /// Disables the inputs.
    /// </summary>
    private void DisableInputs()
    {
        // Stops polling first so the coroutine cannot reapply a target while the state below is
        // being cleared.
        if (m_inputCoroutine != null)
        {
            StopCoroutine(m_inputCoroutine);
            m_inputCoroutine = null;
        }

        // Only on the on-to-off transition is the hover target saved and cleared, so repeated
        // disables keep the first saved target.
        if (m_handlesInputs)
        {
            // Saves what would be current once the coroutine catches up: if the current target was
            // invalidated, the queued next one (possibly null), otherwise the current one.
            // Example: hovering A, leaving A and entering B before the next frame saves B as
            // pending.
            m_pendingPhysicalMouseTarget = m_currentPhysicalMouseTargetInvalidated ? m_nextPhysicalMouseTarget : m_currentPhysicalMouseTarget;
            m_pendingPhysicalMouseTargetLocked = m_currentPhysicalMouseTargetInvalidated ? m_nextPhysicalMouseTargetLocked : m_currentPhysicalMouseTargetLocked;

            // Both change events fire with null, so listeners drop their hover state while input
            // is off.
            SetCurrentMouseTarget(null);
            SetCurrentPhysicalMouseTarget(null, false);

            m_nextPhysicalMouseTarget = null;

            m_handlesInputs = false;
        }
    }

    /// <summary>
    /// Notifies that the mouse entered one CardTargetLocation.
    /// </summary>
    /// <param name="target">The entered CardTargetLocation.</param>
    public void NotifyMouseEnter(WithCardTargetLocation target)
    {
        // While inputs are live the change is only queued; CheckInputs applies it on its next
        // frame so target events are raised from one place.
        if (m_handlesInputs)
        {
            // A different target is queued as locked, so the board raycast will not override it
            // once applied.
            if (target != m_currentPhysicalMouseTarget)
            {
                m_nextPhysicalMouseTarget = target;
                m_nextPhysicalMouseTargetLocked = true;
            }
            else
            {
                // Re-entering the current target before the coroutine has cleared it cancels the
                // earlier exit.
                m_currentPhysicalMouseTargetInvalidated = false;
            }
        }
        else
        {
            // While inputs are off, the last entered target is remembered and applied, locked,
            // when inputs are enabled again.
            m_pendingPhysicalMouseTarget = target;
            m_pendingPhysicalMouseTargetLocked = true;
        }
    }

    /// <summary>
    /// Notifies that the mouse exited one CardTargetLocation.
    /// </summary>
    /// <param name="target">The exited CardTargetLocation.</param>
    public void NotifyMouseExit(WithCardTargetLocation target)
    {
        // Leaving the current target only marks it invalidated; CheckInputs clears it on its next
        // frame unless it is re-entered first.
        if (m_handlesInputs)
        {
            if (m_currentPhysicalMouseTarget == target)
            {
                m_currentPhysicalMouseTargetInvalidated = true;
            }
            else if (m_nextPhysicalMouseTarget == target)
            {
                m_nextPhysicalMouseTarget = null;
            }
        }
        else if (m_pendingPhysicalMouseTarget == target)
        {
            m_pendingPhysicalMouseTarget = null;
        }
    }

    /// <summary>
    /// Notifies that the CardTargetLocation is removed.
    /// </summary>
    /// <param name="target">The removed CardTargetLocation.</param>
    public void NotifyWithCardTargetLocationRemoved(WithCardTargetLocation target)
    {
        // Same bookkeeping as NotifyMouseExit, called when a summon or aoe leaves the board so no
        // slot keeps a removed object.
        if (m_handlesInputs)
        {
            if (m_currentPhysicalMouseTarget == target)
            {
                m_currentPhysicalMouseTargetInvalidated = true;
            }
            else if (m_nextPhysicalMouseTarget == target)
            {
                m_nextPhysicalMouseTarget = null;
            }
        }
        else if (m_pendingPhysicalMouseTarget == target)
        {
            m_pendingPhysicalMouseTarget = null;
        }
    }

    /// <summary>
    /// Updates the current mouse target and sends the corresponding call.
    /// </summary>
    /// <param name="value">The new value of the target.</param>
    protected void SetCurrentMouseTarget(CardTargetLocation value)
    {
        // Always raises the event, even when the value is unchanged, so listeners may see repeated
        // calls with the same target.
        m_currentMouseTarget = value;
        if (OnMouseTargetChanged != null)
        {
            OnMouseTargetChanged(value);
        }
    }

    /// <summary>
    /// Updates the current physical mouse target and sends the corresponding call.
    /// </summary>
    /// <param name="target">The new physical mouse target value.</param>
    /// <param name="locked">The physical target locked state.</param>
    protected void SetCurrentPhysicalMouseTarget(WithCardTargetLocation target, bool locked)
    {
        // Applying any target, including null, clears the invalidated flag, since the invalidation
        // referred to the previous target.
        m_currentPhysicalMouseTarget = target;
        m_currentPhysicalMouseTargetLocked = locked;
        m_currentPhysicalMouseTargetInvalidated = false;

        if (OnMousePhysicalTargetChanged != null)
        {
            OnMousePhysicalTargetChanged(target);
        }
    }

    /// <summary>
    /// The coroutine that checks the inputs for all the board elements.
    /// </summary>
    protected IEnumerator CheckInputs()
    {
        // Seeded with MaxValue so that, on desktop, the first frame always counts as movement and
        // triggers a raycast.
        Vector3 previousMousePosition = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);

        while (true)
        {
            Vector3 mousePosition = Input.mousePosition;

            // A queued target from a notification takes priority over everything else this frame.
            if (m_nextPhysicalMouseTarget != null)
            {
                // On mobile a finger release drops all hover state instead of applying the queued
                // target, so nothing stays targeted after the touch ends.
                if (PlayerPreferences.UseMobileUI && Input.GetMouseButtonUp(0))
                {
                    SetCurrentMouseTarget(null);
                    m_nextPhysicalMouseTarget = null;
                    SetCurrentPhysicalMouseTarget(null, false);
                }
                else
                {
                    SetCurrentMouseTarget(m_nextPhysicalMouseTarget.GetCardTargetLocation());
                    SetCurrentPhysicalMouseTarget(m_nextPhysicalMouseTarget, m_nextPhysicalMouseTargetLocked);
                    m_nextPhysicalMouseTarget = null;
                }
            }
            else if (m_currentPhysicalMouseTargetInvalidated)
            {
                SetCurrentPhysicalMouseTarget(null, false);
            }

            // Mouse is moving
            if ((PlayerPreferences.UseMobileUI && Input.GetMouseButton(0)) || (!PlayerPreferences.UseMobileUI && mousePosition != previousMousePosition))
            {
                MouseIsMoving = true;
                // A locked physical target, set by an enter notification, suppresses the board
                // raycast so the hovered object is not replaced by the cell beneath it.
                if (!m_currentPhysicalMouseTargetLocked)
                {
                    Ray ray = m_camera.ScreenPointToRay(mousePosition);
                    RaycastHit hit;
                    // The ray is tested only against IsoWorld's active collider; the hit point is
                    // converted to iso space and then to integer cell coordinates.
                    if (IsoWorld.activeCollider.Raycast(ray, out hit, float.PositiveInfinity))
                    {
                        Vector3 location = IsoWorld.WorldPositionToIso(hit.point);
                        Coords coords = location.ToCoords();

                        // When the current target is a cell, a new lookup happens only if the
                        // coordinates changed; a non-cell target, or none, is always re-resolved.
                        if (m_currentMouseTarget != null)
                        {
                            if (m_currentMouseTarget.IsCell)
                            {
                                CardTargetCell previousTargetCell = (CardTargetCell)m_currentMouseTarget;
                                if (previousTargetCell.Coords != coords)
                                {
                                    SetCurrentBoardTarget(coords);
                                }
                            }
                            else
                            {
                                SetCurrentBoardTarget(coords);
                            }
                        }
                        else
                        {
                            SetCurrentBoardTarget(coords);
                        }
                    }
                    else
                    {
                        // Pointer off the board: both targets are cleared, each only if set, to
                        // avoid raising null events every frame.
                        if (m_currentMouseTarget != null)
                        {
                            SetCurrentMouseTarget(null);
                        }
                        if (m_currentPhysicalMouseTarget != null)
                        {
                            SetCurrentPhysicalMouseTarget(null, false);
                        }
                    }
                }
            }
            else
            {
                MouseIsMoving = false;
            }

            // previousMousePosition is updated after the yield, so the next frame compares against
            // this frame's position.
            yield return null;

            previousMousePosition = mousePosition;
        }
    }

    /// <summary>
    /// Sets the mouse target with one of the possible coordinates.
    /// </summary>
    /// <param name="coords">The newly targeted coordinates.</param>
    protected void SetCurrentBoardTarget(Coords coords)
    {
        // Only columns 1 to 8 (x strictly between 0 and ColumnCount - 1) are searched for summons
        // and aoes; columns 0 and 9, and any x outside the board, are searched for dofuses.
        // Example: (3,2) checks summons, then aoes; (0,2) checks dofuses.
        if (coords.x > 0 && coords.x < ColumnCount - 1)
        {
            // Summons are searched before aoes, so when both share a cell the summon becomes the
            // target.
            for (int i = 0, length = m_summons.Count; i < length; ++i)
            {
                SummonController controller = m_summons[i];
                if (controller.Coords == coords)
                {
                    SetCurrentMouseTarget(controller.GetCardTargetLocation());
                    // Targets found by raycast are applied unlocked, so further pointer movement
                    // can replace them.
                    SetCurrentPhysicalMouseTarget(controller, false);
                    return;
                }
            }
            for (int i = 0, length = m_aoes.Count; i < length; ++i)
            {
                AoeController controller = m_aoes[i];
                if (controller.Coords == coords)
                {
                    SetCurrentMouseTarget(controller.GetCardTargetLocation());
                    SetCurrentPhysicalMouseTarget(controller, false);
                    return;
                }
            }
        }
        else
        {
            for (int i = 0, length = m_dofuses.Count; i < length; ++i)
            {
                DofusView dofus = m_dofuses[i];
                if (dofus.Coords == coords)
                {
                    SetCurrentMouseTarget(dofus.GetCardTargetLocation());
                    SetCurrentPhysicalMouseTarget(dofus, false);
                    return;
                }
            }
        }

        // No object on the cell: the cell itself becomes the logical target and any physical
        // target is dropped.
        CardTargetCell targetCell = new CardTargetCell(coords);
        SetCurrentMouseTarget(targetCell);

        if (m_currentPhysicalMouseTarget != null)
        {
            SetCurrentPhysicalMouseTarget(null, false);
        }
    }

    /// <summary>
    /// Returns the hover target adapted to the card's cast type: a global cast over a cell becomes
    /// an allied-god target; any other case returns the raw target, which may be null.
    /// </summary>
    public CardTargetLocation GetMouseTargetForCard(CardData cardData)
    {
        // A card cast on no location (GlobalFightObject) that hovers a cell is redirected to the
        // allied god target.
        if (m_currentMouseTarget != null && m_currentMouseTarget.IsCell && cardData.CastTarget == CastTarget.GlobalFightObject)
        {
            return new CardTargetGod(FightSide.Allied);
        }

        return m_currentMouseTarget;
    }

    /// <summary>
    /// Intended to be called from an animation event; the spawn coroutines run on this Board, so
    /// they stop if the board object is disabled or destroyed.
    /// </summary>
    public void AnimationTrigger_PlayGodsIntroAnimation()
    {
        if (null != m_allyGodView)
        {
            StartCoroutine(m_allyGodView.PlaySpawnAnimation());
        }
        if (null != m_opponentGodView)
        {
            StartCoroutine(m_opponentGodView.PlaySpawnAnimation());
        }
    }

    /// <summary>
    /// Forwards the intro animation's end to the cell collection.
    /// </summary>
    public void AnimationTrigger_EndBoardCellsIntroAnimation()
    {
        m_cellCollection.AnimationTrigger_EndIntroAnimation();
    }

    /// <summary>
    /// Registered objects get UpdateIfDirty every LateUpdate; an object registered twice is updated
    /// twice, and Remove drops only one entry.
    /// </summary>
    public void RegisterIsoObject(IsoObject instance)
    {
        m_isoObjects.Add(instance);
    }

    public void UnregisterIsoObject(IsoObject instance)
    {
        m_isoObjects.Remove(instance);
    }

    /// <summary>
    /// The dictionary holding every object on the board.
    /// </summary>
    private readonly Dictionary<int, FightObject> m_fightObjects = new Dictionary<int, FightObject>();

    /// <summary>
    /// Assigns the parent cell first, so summon.Parent is set before the dofus-attacker marker uses
    /// it. Dictionary.Add throws on a duplicate id, and by then the summon is already in m_summons.
    /// </summary>
    public void AddSummon(SummonController summon)
    {
        UpdateContainerCell(summon);

        // A summon standing in the column in front of the opposing dofus marks its cell as a dofus
        // attacker.
        int column = BoardHelper.GetInFrontOfDofusColumn(summon.IsMine);
        if (summon.Coords.x == column)
        {
            ShowDofusAttacker(summon.Parent);
        }
        m_summons.Add(summon);
        m_fightObjects.Add(summon.Id, summon);
    }

    /// <summary>
    /// Uses the summon's current Coords and Parent, so call this before moving or detaching it, or
    /// the attacker marker may stay on the old cell.
    /// </summary>
    public void RemoveSummon(SummonController summon)
    {
        int column = BoardHelper.GetInFrontOfDofusColumn(summon.IsMine);
        if (summon.Coords.x == column)
        {
            HideDofusAttacker(summon.Parent);
        }
        // The summon leaves the list before the Exists check below, so it does not count as
        // another user of its own definition.
        m_summons.Remove(summon);
        m_fightObjects.Remove(summon.Id);

        // Outside simulation mode the model definition is unloaded only when no remaining summon
        // shares this definition.
        if (!AssetBundleManager.simulationMode)
        {
            bool otherSummonExists = m_summons.Exists(controller => controller.Definition == summon.Definition);
            if (!otherSummonExists)
            {
                summon.CardInstance.TradingCard.CardDataAsset.UnloadModelDefinition();
            }
        }

        // Clears the summon out of the hover state so a removed object is never reported as a
        // target.
        NotifyWithCardTargetLocationRemoved(summon);
    }

    /// <summary>
    /// Same order as AddSummon: parent first, then the trap marker on that parent, then
    /// registration, which throws on a duplicate id.
    /// </summary>
    public void AddAoe(AoeController aoe)
    {
        UpdateContainerCell(aoe);

        if (aoe.Is(AoeType.Trap))
        {
            m_cellCollection.ShowTrap(aoe.Parent);
        }
        m_aoes.Add(aoe);
        m_fightObjects.Add(aoe.Id, aoe);
    }

    /// <summary>
    /// Mirrors RemoveSummon: hide the trap marker, unregister, unload the shared model when unused,
    /// then drop it from targeting.
    /// </summary>
    public void RemoveAoe(AoeController aoe)
    {
        if (aoe.Is(AoeType.Trap))
        {
            m_cellCollection.HideTrap(aoe.Parent);
        }
        m_aoes.Remove(aoe);
        m_fightObjects.Remove(aoe.Id);

        if (!AssetBundleManager.simulationMode)
        {
            bool otherAoeExists = m_aoes.Exists(controller => controller.Definition == aoe.Definition);
            if (!otherAoeExists)
            {
                aoe.CardInstance.TradingCard.CardDataAsset.UnloadModelDefinition();
            }
        }

        NotifyWithCardTargetLocationRemoved(aoe);
    }

    /// <summary>
    /// Dofuses are only added here; they enter the id dictionary too, so highlights and id lookups
    /// cover them.
    /// </summary>
    public void AddDofus(DofusView dofus)
    {
        UpdateContainerCell(dofus);
        m_dofuses.Add(dofus);
        m_fightObjects.Add(dofus.Id, dofus);
    }

    /// <summary>
    /// Derives the cell from the object's local iso position: x is rounded, y is truncated.
    /// Example: (3.6, 2.9) gives (4, 2); (3.4, 2.0) gives (3, 2).
    /// </summary>
    public BoardCell UpdateContainerCell(BoardObject boardObject)
    {
        Vector3 position = boardObject.LocalIsoPosition;
        Coords coords = new Coords(Mathf.RoundToInt(position.x), (int)position.y);
        // GetCell's result is assigned without a null check; the cell collection decides what
        // happens for coordinates off the grid.
        BoardCell cell = m_cellCollection.GetCell(coords);

        boardObject.Parent = cell;

        // If the pointer is on this cell as a plain cell target, the object is queued unlocked, so
        // the hover switches to the arriving object on the next frame.
        if (m_currentMouseTarget != null && m_currentMouseTarget.IsCell)
        {
            Coords mouseCoords = ((CardTargetCell)m_currentMouseTarget).Coords;
            if (mouseCoords == coords)
            {
                m_nextPhysicalMouseTarget = boardObject;
                m_nextPhysicalMouseTargetLocked = false;
            }
        }

        // An object that was the physical target has moved, so it is invalidated and CheckInputs
        // clears it; ReferenceEquals avoids any overloaded equality.
        if (ReferenceEquals(m_currentPhysicalMouseTarget, boardObject))
        {
            m_currentPhysicalMouseTargetInvalidated = true;
        }
        return cell;
    }

    /// <summary>
    /// Resolves the fighter's side from its index and clears summoning sickness for every summon on
    /// that side.
    /// </summary>
    public void ClearSummoningSickness(Fighter fighter)
    {
        FightSide side = OmgMain.FightInfo.GetSide(fighter.Index);
        for (int i = 0, length = m_summons.Count; i < length; ++i)
        {
            SummonController summon = m_summons[i];
            if (summon.FightSide == side)
            {
                summon.HasSummoningSickness = false;
            }
        }
    }

    /// <summary>
    /// Besides updating the spawn line count, marks each line of the reached column with the
    /// size-change prefab; a size of 1 or less adds no marker.
    /// </summary>
    public void ExpandSpawnAreaSize(FightSide side, int spawnAreaSize, EnvironmentDefinition definition)
    {
        bool isAlly = side == FightSide.Allied;
        if (isAlly)
        {
            m_cellCollection.SetAllySpawnLineCount(spawnAreaSize, definition);
        }
        else
        {
            m_cellCollection.SetOpponentSpawnLineCount(spawnAreaSize, definition);
        }
        if (spawnAreaSize > 1)
        {
            int column = BoardHelper.GetColumn(isAlly, spawnAreaSize);
            // Iterates LineCount - IsoWorld.lineCountOffset lines; each prefab is parented to its
            // cell with worldPositionStays false, so it sits at the cell's local origin.
            for (int i = 0, length = LineCount - IsoWorld.lineCountOffset; i < length; ++i)
            {
                BoardCell cell = m_cellCollection.GetCell(column, i);
                var instance = Object.Instantiate(m_spawnAreaSizeChanged);
                instance.transform.SetParent(cell.transform, false);
            }
        }
    }

    // TARGET HIGHLIGHT

    public void DisplayTargetHighlights(Dictionary<CardTargetHighlightType, IEnumerable<CardTargetLocationPlayable>> highlights, Color highlightColor, Color disabledColor)
    {
        // An empty highlight map resets every board element to white, which ends highlight mode.
        int count = highlights.Count;
        if (count == 0)
        {
            Color default_ = Color.white;
            SetBoardColorModifier(default_);
            SetGodsColorModifiers(default_);
            SetDecksColorModifiers(default_);
            m_cellCollection.SetTargetHighlights(default_);

            foreach (FightObject fightObject in m_fightObjects.Values)
            {
                fightObject.SetTargetHighlight(default_, false);
            }
            HighlightGods(default_, default_, false, false);
        }
        else
        {
            // The background and piles are dimmed first; highlighted items are then recolored on
            // top.
            SetBoardColorModifier(disabledColor);
            SetDecksColorModifiers(disabledColor);

            // For each fight object, finds its synced coordinates and checks whether any listed
            // cell matches; matches take highlightColor and others disabledColor.
            foreach (var fightObject in m_fightObjects.Values)
            {
                bool find_emphasis = false;
                bool find_highlight = false;
                // Objects with no synced state are never matched and end up with disabledColor.
                var state = OmgMain.BoardSynchronizedState.Get(fightObject.Id);
                if (state != null)
                {
                    Coords coords = state.coords;
                    foreach (var kvp in highlights)
                    {
                        // Once a match is found, the remaining highlight types are skipped, so
                        // emphasis comes from the first matching type in dictionary order.
                        if (find_highlight)
                        {
                            break;
                        }

                        CardTargetHighlightType type = kvp.Key;
                        foreach (var cardTargetLocation in kvp.Value)
                        {
                            if (cardTargetLocation.IsCell)
                            {
                                Coords otherCoords = ((CardTargetCell)cardTargetLocation).Coords;
                                if (otherCoords == coords)
                                {
                                    find_highlight = true;
                                    // Emphasis is set only when the matching entry's key is
                                    // Target.
                                    find_emphasis = type == CardTargetHighlightType.Target;
                                    break;
                                }
                            }
                        }
                    }
                }

                fightObject.SetTargetHighlight(find_highlight ? highlightColor : disabledColor, find_emphasis);
            }

            // Despite their names, the first pair holds the ally god's color and emphasis and the
            // second the opponent's; both start dimmed.
            Color heighlightedGodColor = disabledColor;
            bool alliedIsEmphasis = false;
            Color unhighlightedGodColor = disabledColor;
            bool opponentIsEmphasis = false;

            // Cells are dimmed in a prepare step, listed cells are recolored, then all changes are
            // applied together in ApplyTargetHighlights.
            m_cellCollection.PrepareTargetHighlights(disabledColor);
            foreach (var kvp in highlights)
            {
                CardTargetHighlightType type = kvp.Key;
                bool isEmphasis = type == CardTargetHighlightType.Target;
                foreach (var cardTargetLocation in kvp.Value)
                {
                    if (cardTargetLocation.IsCell)
                    {
                        Coords coords = ((CardTargetCell)cardTargetLocation).Coords;

                        var cell = m_cellCollection.GetCell(coords);
                        // Coordinates with no cell, or cells without a tint group, are skipped.
                        if (null != cell)
                        {
                            var tintGroup = cell.tintGroup;
                            if (null != tintGroup)
                            {
                                tintGroup.color = highlightColor;
                            }
                        }
                    }
                    else if (cardTargetLocation.IsGod)
                    {
                        CardTargetGod god = (CardTargetGod)cardTargetLocation;
                        // Later god entries overwrite earlier ones, so a god listed under several
                        // types keeps the last type's emphasis.
                        if (god.IsMyAvatar)
                        {
                            heighlightedGodColor = highlightColor;
                            alliedIsEmphasis = isEmphasis;
                        }
                        else
                        {
                            unhighlightedGodColor = highlightColor;
                            opponentIsEmphasis = isEmphasis;
                        }
                    }
                }
            }
            m_cellCollection.ApplyTargetHighlights();
            HighlightGods(heighlightedGodColor, unhighlightedGodColor, alliedIsEmphasis, opponentIsEmphasis);
        }
    }

    /// <summary>
    /// On desktop, both board god views are tinted; on mobile only the front UI is highlighted,
    /// using the ally god's selection color and the ally flag, while the passed colors and the
    /// opponent flag are ignored.
    /// </summary>
    private void HighlightGods(Color alliedColor, Color opponentColor, bool allyIsTarget, bool opponentIsTarget)
    {
        if (PlayerPreferences.UseMobileUI)
        {
            God bearer = OmgMain.FightInfo.Allied.God;
            GodDataUI godDataUI = GameSingleton.Instance.GodUIAssetDictionnary[bearer];
            Color color = godDataUI.SelectionColor;
            OmgMain.FrontGameUI.Highlight(color, allyIsTarget);
        }
        else
        {
            m_allyBoardGodView.SetTargetHighlight(alliedColor, allyIsTarget);
            m_opponentBoardGodView.SetTargetHighlight(opponentColor, opponentIsTarget);
        }
    }

    /// <summary>
    /// Renderers are refreshed only when setting the color left the group dirty.
    /// </summary>
    protected void SetBoardColorModifier(Color color)
    {
        for (int i = 0, length = m_boardTintGroups.Length; i < length; ++i)
        {
            TintedSpriteRendererGroup group = m_boardTintGroups[i];
            group.color = color;
            if (group.isDirty)
            {
                group.UpdateRenderers();
            }
        }
    }

    /// <summary>
    /// Desktop only; under the mobile UI there are no board god views to tint.
    /// </summary>
    protected void SetGodsColorModifiers(Color color)
    {
        if (!PlayerPreferences.UseMobileUI)
        {
            if (null != m_allyGodView)
            {
                m_allyGodView.ColorModifier = color;
            }
            if (null != m_opponentGodView)
            {
                m_opponentGodView.ColorModifier = color;
            }
        }
    }

    protected void SetDecksColorModifiers(Color color)
    {
        m_allyDrawingPile.ColorModifier = color;
        m_allyDiscardPile.ColorModifier = color;
        m_opponentDrawingPile.ColorModifier = color;
        m_opponentDiscardPile.ColorModifier = color;
    }

    public void ShowMovementTooltip(Coords start, FightSide side, int movementPoints)
    {
        // Zero or negative movement points show no tooltip.
        if (movementPoints > 0)
        {
            // Offset is +1 when the side is the player's and the world is not reversed, or when it
            // is the opponent's and the world is reversed; otherwise it is -1. Example: opponent
            // side on a reversed world gives +1.
            int movementOffset = (side.IsMine() == !IsoWorld.reversed) ? 1 : -1;
            m_cellCollection.ShowMovementTooltip(start, movementOffset, movementPoints);
        }
    }

    public void HideMovementTooltip()
    {
        m_cellCollection.HideMovementTooltip();
    }

    public void ShowAffectedTooltip(IEnumerable<CardTargetLocationPlayable> targets)
    {
        m_cellCollection.ShowAffectedTooltip(targets);
    }

    public void HideAffectedTooltip()
    {
        m_cellCollection.HideAffectedTooltip();
    }

    public void ShowDofusAttacker(BoardCell cell)
    {
        m_cellCollection.ShowDofusAttacker(cell);
    }

    public void HideDofusAttacker(BoardCell cell)
    {
        m_cellCollection.HideDofusAttacker(cell);
    }

    public void ShowTrap(BoardCell cell)
    {
        m_cellCollection.ShowTrap(cell);
    }

    public void HideTrap(BoardCell cell)
    {
        m_cellCollection.HideTrap(cell);
    }

    public void HighlightCellContent(BoardCell cell, bool value)
    {
        m_cellCollection.HighlightCellContent(cell, value);
    }

    /// <summary>
    /// Builds the effect class that matches the type and hands it to the cell collection; a type
    /// with no case adds nothing.
    /// </summary>
    public void AddEffect(BoardCellEffect.Type type, BoardCellEffect.Parameters parameters, Vector2 origin)
    {
        switch (type)
        {
            case BoardCellEffect.Type.Circle:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellCircleEffect, BoardCellCircleEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.Disc:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellDiscEffect, BoardCellDiscEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.Rectangle:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellRectangleEffect, BoardCellRectangleEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.Area:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellAreaEffect, BoardCellAreaEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.CrossWave:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellCrossWaveEffect, BoardCellCrossWaveEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.Cross:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellCrossEffect, BoardCellCrossEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.ColumnWave:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellColumnWaveEffect, BoardCellColumnWaveEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.Column:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellColumnEffect, BoardCellColumnEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.LineWave:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellLineWaveEffect, BoardCellLineWaveEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
            case BoardCellEffect.Type.Line:
                {
                    BoardCellEffect effect = CreateEffect<BoardCellLineEffect, BoardCellLineEffect.Parameters>(parameters, origin);
                    m_cellCollection.AddEffect(effect);
                    break;
                }
        }
    }

    /// <summary>
    /// Creates the effect with its parameterless constructor and assigns the given origin and
    /// parameters object as they are.
    /// </summary>
    protected BoardCellEffect CreateEffect<EffectType, ParametersType>(BoardCellEffect.Parameters parameters, Vector2 origin)
        where EffectType : BoardCellEffect, new()
        where ParametersType : BoardCellEffect.Parameters
    {
        EffectType effect = new EffectType();
        effect.origin = origin;
        effect.parameters = parameters;
        return effect;
    }

    // GETTER

    public BoardCell GetBoardCell(Coords coords)
    {
        // The GetBoardCell overloads and TranslateCellLocation forward to the cell collection,
        // which owns the coordinate mapping.
        return m_cellCollection.GetCell(coords);
    }

    public BoardCell GetBoardCell(Vector2 location)
    {
        return m_cellCollection.GetCell(location);
    }

    public Vector2 TranslateCellLocation(Vector2 location)
    {
        return m_cellCollection.GetCellLocation(location);
    }

    /// <summary>
    /// Evaluated lazily, so m_summons is read as the caller enumerates; changing the list during
    /// enumeration makes List's enumerator throw. Only summons are yielded, never aoes or dofuses.
    /// </summary>
    public IEnumerable<FightObject> GetFightObjects(FightSide side, SummonFamily family)
    {
        foreach (SummonController summon in m_summons)
        {
            // Unity's null check also skips summons destroyed while still in the list.
            if (summon != null)
            {
                if (side != summon.FightSide)
                {
                    continue;
                }

                if (summon.Families.Contains(family))
                {
                    yield return summon;
                }
            }
        }
    }

    /// <summary>
    /// Searches summons, aoes and dofuses together and takes the first match in dictionary order;
    /// FirstOrDefault gives null when nothing matches, and that null is converted to the Option.
    /// </summary>
    public Option<FightObject> GetFightObjectAt(Coords coords)
    {
        return m_fightObjects.Values.FirstOrDefault(f => f.Coords == coords);
    }

    public Option<SummonController> GetSummoningAt(Coords coords)
    {
        return m_summons.FirstOption(s => s.Coords == coords);
    }

    public Option<AoeController> GetAoeAt(Coords coords)
    {
        return m_aoes.FirstOption(a => a.Coords == coords);
    }

    public Option<DofusView> GetDofusAt(Coords coords)
    {
        return m_dofuses.FirstOption(d => d.Coords == coords);
    }

    /// <returns>Might return null</returns>
    public FightObject GetFightObject(int id)
    {
        // TryGetValue avoids the KeyNotFoundException the indexer would throw for an unknown id.
        FightObject fightObject;
        if (m_fightObjects.TryGetValue(id, out fightObject))
        {
            return fightObject;
        }
        return null;
    }

    public SummonController GetSummonWithCardInstanceId(CardInstanceId cardInstanceId)
    {
        // Linear scan; returns the first summon whose card instance id matches, or null.
        for (int i = 0, length = m_summons.Count; i < length; ++i)
        {
            SummonController summon = m_summons[i];
            if (summon.CardInstance.Id == cardInstanceId)
            {
                return summon;
            }
        }

        return null;
    }

    /// <summary>
    /// Only the Deck and Graveyard pile types of the two known sides map to a pile; any other
    /// combination returns null.
    /// </summary>
    public BoardPile GetPile(FightSide side, BoardPile.PileType type)
    {
        switch (side)
        {
            case FightSide.Allied:
                switch (type)
                {
                    case BoardPile.PileType.Deck:      return m_allyDrawingPile;
                    case BoardPile.PileType.Graveyard: return m_allyDiscardPile;
                }
                break;
            case FightSide.Opponent:
                switch (type)
                {
                    case BoardPile.PileType.Deck:      return m_opponentDrawingPile;
                    case BoardPile.PileType.Graveyard: return m_opponentDiscardPile;
                }
                break;
        }
        return null;
    }

    public BoardPile GetDrawingPile(int playerIndex)
    {
        // Unlike GetPile, an index that resolves to neither side throws
        // ArgumentOutOfRangeException instead of returning null.
        switch (OmgMain.FightInfo.GetSide(playerIndex))
        {
            case FightSide.Allied:
                return m_allyDrawingPile;
            case FightSide.Opponent:
                return m_opponentDrawingPile;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    public BoardPile GetDiscardPile(int playerIndex)
    {
        switch (OmgMain.FightInfo.GetSide(playerIndex))
        {
            case FightSide.Allied:
                return m_allyDiscardPile;
            case FightSide.Opponent:
                return m_opponentDiscardPile;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Advances the camera playground each frame during Update.
    /// </summary>
    private void Update()
    {
        m_cameraPlayGround.ManualUpdate();
    }

    /// <summary>
    /// Runs after every Update, so iso objects moved during Update are refreshed in the same frame;
    /// the camera playground's late step follows once they are up to date.
    /// </summary>
    protected void LateUpdate()
    {
        for (int i = 0, length = m_isoObjects.Count; i < length; ++i)
        {
            m_isoObjects[i].UpdateIfDirty();
        }
        m_cameraPlayGround.LateUpdate();
    }
}
