/*
 * Drives the visual board: 10 rows of 5 BoardCell objects held in one flat array and indexed as 5
 * * row + column. Initialize applies sprites, tints, spawn indicators and separators to each row
 * from the ally and opponent environment definitions. It then builds a compacted array of the
 * playable cells, mirrored when IsoWorld.reversed, which GetCell(x, y) and GetCell(Coords) read,
 * so Initialize has to run before those lookups. Rows 1 to 8 (indices 5 to 44) are moved by the
 * intro curve, by queued BoardCellEffects run from a single coroutine, and by the highlight loops.
 * The remaining public methods raise or lower single cells for tooltips, attackers and traps
 * through BoardCell height animations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Game.Main;
using UnityEngine;

[ExecuteInEditMode]
public class BoardCellCollection : MonoBehaviour
{
    #region Fields

    /// <summary>
    /// Every cell, five per board row, at index 5 * row + column for rows 0 to 9. Initialize sets
    /// up rows 1 to 4 for the ally side and rows 5 to 8 for the opponent side.
    /// </summary>
    [HideInInspector, SerializeField] protected BoardCell[] m_cells;
    [Header("Sprite References"), SerializeField] protected Sprite m_blockedCell;

    [Space, SerializeField] protected float m_dofusAttackerHeight;
    [SerializeField] protected float m_dofusAttackerDuration;

    [Space, SerializeField] protected float m_cellHighlightContentOffset;

    [Header("Intro Animation"), SerializeField] protected AnimationCurve m_introAnimationCurve;
    [SerializeField] protected AnimationCurve m_introAnimationDelay;
    [SerializeField] protected float m_introDuration;

    protected List<BoardCellEffect> m_activeEffects = new List<BoardCellEffect>();

    /// <summary>
    /// Only the playable cells, graphicLineCount per logical row, in the order GetCell(x, y)
    /// expects; Initialize rebuilds it.
    /// </summary>
    protected BoardCell[] m_activeCells;
    /// <summary>
    /// Handle of the running RunEffects loop, or null when none runs; AddEffect checks it so only
    /// one loop is started at a time.
    /// </summary>
    protected Coroutine m_effectsCoroutine;

    [Header("Spawn Area Configuration")]
    [SerializeField, Range(1, 4)] protected int m_allySpawnLineCount = 1;
    [SerializeField, Range(1, 4)] protected int m_opponentSpawnLineCount = 1;

    [Header("Pre-defined Effects Configuration")]
    [SerializeField]
    protected float m_movementTooltipHeight = 0.2f;

    [SerializeField] protected float m_movementTooltipWaypointHeight = 0.35f;
    [SerializeField] protected float m_movementTooltipTweebDuration = 1f / 15f;
    [SerializeField] protected float m_movementTooltipTweenDelta = 0.05f;
    protected List<BoardCell> m_movementTooltipActiveCells = new List<BoardCell>(8);

    /// <summary>
    /// Written by animation; OnDidApplyAnimationProperties turns 0 to 1 into the staggered intro
    /// heights.
    /// </summary>
    [SerializeField, Range(0.0f, 1f), NonEditable]
    protected float m_introAnimationProgress = 1f;

    [Space, SerializeField] protected float m_affectedTooltipHeight = 0.3f;
    [SerializeField] protected float m_affectedTweenDuration = 1f / 15f;
    protected List<BoardCell> m_affectedTooltipActiveCells = new List<BoardCell>();

    [Space, SerializeField] protected float m_trapHeight = -0.3f;
    [SerializeField] protected float m_trapDuration = 0.25f;

    #endregion

    #region Public methods

    public void Initialize(EnvironmentDefinition ally, EnvironmentDefinition opponent, EnvironmentBackgroundDefinition background)
    {
        // Setup allies cells
        int graphicLineCount = 5 - IsoWorld.lineCountOffset;
        // With lineCountOffset 2, graphicLineCount is 3 and cellCount is 30; lineOffset is the
        // first playable column in each row of five.
        int lineOffset = IsoWorld.lineOffset;
        int cellCount = 10 * graphicLineCount;

        Color backgroundColor = background == null ? Color.white : background.BoardColorModifier;

        Sprite sprite = ally == null ? null : ally.cell;
        // A missing cellSpawn falls back to the plain cell sprite. Every sprite is null when the
        // definition is null, and SetupLine then leaves the row's cells blank, blocked ones
        // included.
        Sprite spawnable = ally == null ? null : (ally.cellSpawn == null ? sprite : ally.cellSpawn);
        Sprite spawnIndicator = ally == null ? null : ally.cellSpawnIndicator;
        Sprite spawnIndicatorBonus = ally == null ? null : ally.cellSpawnIndicatorBonus;
        for (int lineIndex = 1; lineIndex < 5; lineIndex++)
        {
            // With m_allySpawnLineCount 2, rows 1 and 2 are spawnable. Row 1 alone gets the
            // regular indicator, and rows 2 to 4 get the bonus one.
            bool spawnsEnabled = lineIndex <= m_allySpawnLineCount;
            Sprite indicator = lineIndex <= 1 ? spawnIndicator : spawnIndicatorBonus;
            SetupLine(lineIndex, lineOffset, graphicLineCount, spawnsEnabled ? spawnable : sprite, indicator, spawnsEnabled, backgroundColor);
        }

        // Setup opponent cells                
        sprite = opponent == null ? null : opponent.cell;
        spawnable = opponent == null ? null : (opponent.cellSpawn == null ? sprite : opponent.cellSpawn);
        spawnIndicator = opponent == null ? null : opponent.cellSpawnIndicator;
        spawnIndicatorBonus = opponent == null ? null : opponent.cellSpawnIndicatorBonus;
        for (int lineIndex = 5; lineIndex < 9; lineIndex++)
        {
            // Mirrors the ally rule from row 8: a count of 2 gives 9 - 2 = 7, so rows 7 and 8
            // spawn. Row 8 alone gets the regular indicator, and rows 5 to 7 get the bonus one.
            bool spawnsEnabled = lineIndex >= 9 - m_opponentSpawnLineCount;
            Sprite indicator = lineIndex + 1 < 9 ? spawnIndicatorBonus : spawnIndicator;
            SetupLine(lineIndex, lineOffset, graphicLineCount, spawnsEnabled ? spawnable : sprite, indicator, spawnsEnabled, backgroundColor);
        }

        // In case the cell collection has been resized, or the author of the cells has not taken into
        // account this script, re-assign all cells to the actual backup references.
        this.m_activeCells = new BoardCell[cellCount];

        if (IsoWorld.reversed)
        {
            int iso = IsoWorld.lineCountOffset >> 1;
            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < graphicLineCount; j++)
                {
                    int index1 = graphicLineCount * i + j;
                    // Equals 5 * (9 - i) + (4 - j - iso), which is row 9 - i and column 4 - j -
                    // iso, the same flip GetCellLocation applies. With lineCountOffset 2 (iso 1,
                    // three columns), i = 0 and j = 0 read index 48, which is row 9, column 3.
                    int index2 = 5 * (10 - i) - (j + iso + 1);

                    m_activeCells[index1] = m_cells[index2];
                }
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < graphicLineCount; j++)
                {
                    int index1 = graphicLineCount * i + j;
                    // Logical row i maps to physical row i and column j + lineOffset; with
                    // lineOffset 1, logical (2, 0) is m_cells[11].
                    int index2 = 5 * i + (j + lineOffset);

                    m_activeCells[index1] = m_cells[index2];
                }
            }
        }
    }

    /// <summary>
    /// Sets up physical row x. Columns before lineOffset and from lineOffset + actualLineCount up
    /// to 4 are blocked; the columns in between are playable.
    /// </summary>
    protected void SetupLine(int x, int lineOffset, int actualLineCount, Sprite sprite, Sprite spawnIndicator, bool spawnable, Color backgroundColor)
    {
        Color evenColor = (new Color(.9f, .9f, .9f, 1f)) * backgroundColor;
        Color oddColor = backgroundColor;

        int baseIndex = 5 * x;
        int actualCount = lineOffset + actualLineCount;

        // Blocked cells show m_blockedCell only when the row has a sprite, so a missing
        // environment leaves the whole row blank.
        Sprite blockedSprite = sprite == null ? null : m_blockedCell;

        for (int y = 0; y < lineOffset; y++)
        {
            BoardCell cell = m_cells[baseIndex + y];
            SetupCell(cell, blockedSprite, null, true, false, false, false, oddColor, backgroundColor);
        }

        for (int y = lineOffset; y < actualCount; y++)
        {
            // Separators appear only between two playable neighbours: the first playable column
            // gets no left border and the last gets no right border.
            bool borderRight = y < actualCount - 1;
            bool borderLeft = y > lineOffset;
            // Cells at odd column indices get the tint scaled by 0.9 and the others get the plain
            // background colour, which gives alternating stripes.
            Color cellColor = (y % 2) != 0 ? evenColor : oddColor;
            BoardCell cell = m_cells[baseIndex + y];
            SetupCell(cell, sprite, spawnIndicator, false, spawnable, borderLeft, borderRight, cellColor, backgroundColor);
        }

        for (int y = actualCount; y < 5; y++)
        {
            BoardCell cell = m_cells[baseIndex + y];
            SetupCell(cell, blockedSprite, null, true, false, false, false, oddColor, backgroundColor);
        }
    }

    /// <summary>
    /// Sets the cell's tint group to the background colour and its own TintedSpriteRenderer to the
    /// given sprite and colour, then updates child objects matched by name.
    /// </summary>
    protected void SetupCell(BoardCell cell, Sprite sprite, Sprite spawnIndicator, bool blocked, bool spawnable, bool borderLeft, bool borderRight, Color cellColor, Color backgroundColor)
    {
        // Cell
        TintedSpriteRenderer spriteRenderer = cell.gameObject.GetComponent<TintedSpriteRenderer>();
        TintedSpriteRendererGroup spriteRendererGroup = cell.tintGroup;
        if (spriteRendererGroup != null)
        {
            spriteRendererGroup.SetSpriteColors(backgroundColor);
        }

        spriteRenderer.sprite = sprite;
        spriteRenderer.color = cellColor;

        // Additional renderers
        var transform = cell.gameObject.transform;
        var iterationCount = transform.childCount;
        for (int i = 0; i < iterationCount; i++)
        {
            Transform child = transform.GetChild(i);
            GameObject additional = child.gameObject;

            string additionalName = additional.name;
            // Any child whose name starts with spawn_indicator gets the indicator sprite and is
            // shown only on spawnable cells; the separator children must match their names
            // exactly.
            if (additionalName.StartsWith("spawn_indicator"))
            {
                TintedSpriteRenderer t_SR = additional.GetComponent<TintedSpriteRenderer>();
                t_SR.sprite = spawnIndicator;
                additional.SetActive(spawnable);
            }
            else if (additional.name.Equals("side_separator_left", StringComparison.Ordinal))
            {
                additional.SetActive(borderLeft);
            }
            else if (additional.name.Equals("side_separator_right", StringComparison.Ordinal))
            {
                additional.SetActive(borderRight);
            }
        }
    }

    /// <summary>
    /// Logical lookup: x is the row and y the index among playable columns. It is valid only after
    /// Initialize and follows the mirrored order when reversed.
    /// </summary>
    public BoardCell GetCell(int x, int y)
    {
        int graphicLineCount = 5 - IsoWorld.lineCountOffset;
        return m_activeCells[graphicLineCount * x + y];
    }

    public BoardCell GetCell(Coords coords)
    {
        int graphicLineCount = 5 - IsoWorld.lineCountOffset;
        return m_activeCells[graphicLineCount * coords.x + coords.y];
    }

    /// <summary>
    /// Physical lookup straight into m_cells with stride 5, with no offset and no mirroring; it
    /// pairs with GetCellLocation, which converts logical coordinates to physical ones.
    /// </summary>
    public BoardCell GetCell(Vector2 location)
    {
        return m_cells[5 * (int)location.x + (int)location.y];
    }

    /// <summary>
    /// When reversed, the result is (9 - x, 4 - y - iso), so (0, 0) with iso 1 becomes (9, 3);
    /// otherwise only the column is shifted by lineOffset.
    /// </summary>
    public Vector2 GetCellLocation(Vector2 location)
    {
        if (IsoWorld.reversed)
        {
            int iso = IsoWorld.lineCountOffset >> 1;

            float x = 9f - location.x;
            float y = 4f - (location.y + iso);

            return new Vector2(x, y);
        }
        return new Vector2(location.x, location.y + IsoWorld.lineOffset);
    }

    public void SetAllySpawnLineCount(int value, EnvironmentDefinition definition)
    {
        // Repaints only when the count changes, and only the playable columns from lineOffset up
        // to index2 (exclusive). The definition is dereferenced, so it must not be null.
        if (value != m_allySpawnLineCount)
        {
            m_allySpawnLineCount = value;
            int lineOffset = IsoWorld.lineOffset;
            int index2 = lineOffset + 5 - IsoWorld.lineCountOffset;
            for (int row = 1; row < 5; row++)
            {
                bool spawnEnabled = row <= m_allySpawnLineCount;
                for (int y = lineOffset; y < index2; y++)
                {
                    BoardCell cell = m_cells[5 * row + y];
                    ShowSpawnIndicator(cell, spawnEnabled, definition);
                }
            }
        }
    }

    public void SetOpponentSpawnLineCount(int value, EnvironmentDefinition definition)
    {
        if (value != m_opponentSpawnLineCount)
        {
            m_opponentSpawnLineCount = value;
            int lineOffset = IsoWorld.lineOffset;
            int index2 = lineOffset + 5 - IsoWorld.lineCountOffset;
            for (int row = 5; row < 9; row++)
            {
                // Row r spawns when r >= 9 - count, the same rule Initialize uses.
                bool spawnEnabled = row >= 9 - m_opponentSpawnLineCount;
                for (int y = lineOffset; y < index2; y++)
                {
                    BoardCell cell = m_cells[5 * row + y];
                    ShowSpawnIndicator(cell, spawnEnabled, definition);
                }
            }
        }
    }

    /// <summary>
    /// Swaps the base sprite only when the definition has a separate spawn sprite, because
    /// otherwise both states already use definition.cell. Only the first spawn_indicator child is
    /// toggled, and its sprite stays as Initialize set it.
    /// </summary>
    private static void ShowSpawnIndicator(BoardCell cell, bool spawnable, EnvironmentDefinition definition)
    {
        var gameObject = cell.gameObject;
        var transform = gameObject.transform;

        if (definition.cellSpawn != null)
        {
            var t_SR = gameObject.GetComponent<TintedSpriteRenderer>();
            t_SR.sprite = spawnable ? definition.cellSpawn : definition.cell;
        }

        var iterationCount = transform.childCount;
        for (int i = 0; i < iterationCount; i++)
        {
            Transform child = transform.GetChild(i);
            GameObject additional = child.gameObject;
            if (additional.name.StartsWith("spawn_indicator"))
            {
                additional.SetActive(spawnable);
                break;
            }
        }
    }

    #endregion

    #region Animations

    /// <summary>
    /// Unity calls this after animation writes values such as m_introAnimationProgress. Each of
    /// rows 1 to 8 reads its start delay from m_introAnimationDelay at the middle of its eighth of
    /// the curve: 0.0625, 0.1875, and so on up to 0.9375.
    /// </summary>
    protected void OnDidApplyAnimationProperties()
    {
        // Evaluate the maximum possible value of the curve for each coordinate on the board
        float maxDelay = float.MinValue;
        float[] delays = new float[8];
        for (int i = 0; i < 8; i++)
        {
            float delay = m_introAnimationDelay.Evaluate(0.125f * (i + 0.5f));
            maxDelay = Mathf.Max(maxDelay, delay);
            delays[i] = delay;
        }

        // The timeline is m_introDuration plus the longest delay, so at progress 1 every row is at
        // least one full duration past its delay. With duration 1, delays 0 and 0.5 and progress
        // 0.5, time is 0.75 and the rows get 0.75 and 0.25.
        float time = m_introAnimationProgress * (m_introDuration + maxDelay);
        for (int x = 0, j = 0; x < 8; x++)
        {
            // Rows still inside their delay clamp to 0, while values above 1 go to the curve
            // unchanged; m_introDuration must be nonzero.
            float delay = Mathf.Max(0f, (time - delays[x])) / m_introDuration;
            float factor = m_introAnimationCurve.Evaluate(delay);

            for (int y = 0; y < 5; y++, j++)
            {
                // j counts 0 to 39 over the five columns of each row, and the +5 skips row 0, so
                // only indices 5 to 44 move; the curve value becomes the iso z height.
                BoardCell cell = m_cells[j + 5];
                IsoObject isoObject = cell.isoObject;
                Vector3 position = isoObject.LocalIsoPosition;
                position.z = factor;
                isoObject.LocalIsoPosition = position;
            }
        }
    }

    /// <summary>
    /// Sets z to 0 for all cells of rows 1 to 8, whatever value the curve left there.
    /// </summary>
    public void AnimationTrigger_EndIntroAnimation()
    {
        for (int i = 5, j = i + 40; i < j; i++)
        {
            BoardCell cell = m_cells[i];
            IsoObject isoObject = cell.isoObject;
            Vector3 position = isoObject.LocalIsoPosition;
            position.z = 0f;
            isoObject.LocalIsoPosition = position;
        }
    }

    #endregion

    #region Cell Effects

    public void AddEffect(BoardCellEffect effect)
    {
        if (effect.parameters.duration <= 0f)
        {
            return;
        }

        // Prepare the effect renderers
        for (int i = 5, j = i + 40; i < j; i++)
        {
            effect.Build(m_cells[i]);
        }

        // The coroutine cannot exist if there is no active effects
        if (effect.isEmpty)
        {
            return;
        }

        // If the coroutine is not active, we start it
        if (m_effectsCoroutine == null)
        {
            // StartCoroutine runs RunEffects at once up to its first yield, before this effect is
            // added, so that first pass sees only older effects. Because the empty check comes
            // after the yield, the loop survives and picks this effect up on the next frame.
            m_effectsCoroutine = StartCoroutine(RunEffects());
        }

        // Begin the effect and add it to the queue
        effect.Start(); // We assume that the BoardCell collection has the proper hierarchy by now
        m_activeEffects.Add(effect);
    }

    /// <summary>
    /// Each frame, every effect runs, every cell transform refreshes, and each effect's time
    /// advances by Time.deltaTime. Finished effects go into a separate list because removing them
    /// from m_activeEffects inside its foreach would throw.
    /// </summary>
    protected IEnumerator RunEffects()
    {
        while (true)
        {
            // Run active effects
            foreach (BoardCellEffect effect in m_activeEffects)
            {
                effect.Run();
            }

            // Update each board cell transform
            for (int i = 5, j = i + 40; i < j; i++)
            {
                m_cells[i].UpdatePosition();
            }

            // Update each effects delta time and complete the ones that are done
            float deltaTime = Time.deltaTime;
            List<BoardCellEffect> removal = new List<BoardCellEffect>();
            foreach (BoardCellEffect effect in m_activeEffects)
            {
                effect.time += deltaTime;
                if (effect.done)
                {
                    removal.Add(effect);
                }
            }

            // Remove the completed effects from the queue
            foreach (var r in removal)
            {
                m_activeEffects.Remove(r);
            }            

            // End the frame here until the next update to see if there are more changes to apply
            yield return null;

            // Once the list is empty, a final UpdatePosition pass applies the end state, and the
            // handle is nulled so the next AddEffect starts a new loop.
            if (m_activeEffects.Count <= 0)
            {
                for (int i = 5, j = i + 40; i < j; i++)
                {
                    m_cells[i].UpdatePosition();
                }

                // No more active effects: we set the coroutine as inactive and break the loop
                m_effectsCoroutine = null;
                break;
            }
        }
    }

    #endregion

    #region Highlight Methods

    /// <summary>
    /// Only stores the colour; ApplyTargetHighlights later refreshes the groups that report
    /// isDirty, so colours can change many times and be pushed in one pass. SetTargetHighlights
    /// does both steps for each cell.
    /// </summary>
    public void PrepareTargetHighlights(Color color)
    {
        for (int i = 5, j = i + 40; i < j; i++)
        {
            TintedSpriteRendererGroup renderers = m_cells[i].tintGroup;
            renderers.color = color;
        }
    }

    public void ApplyTargetHighlights()
    {
        for (int i = 5, j = i + 40; i < j; i++)
        {
            TintedSpriteRendererGroup renderers = m_cells[i].tintGroup;
            if (renderers.isDirty)
            {
                renderers.UpdateRenderers();
            }
        }
    }

    public void SetTargetHighlights(Color color)
    {
        for (int i = 5, j = i + 40; i < j; i++)
        {
            TintedSpriteRendererGroup renderers = m_cells[i].tintGroup;
            renderers.color = color;
            if (renderers.isDirty)
            {
                renderers.UpdateRenderers();
            }
        }
    }

    #endregion

    #region Predefined Effects

    /// <summary>
    /// Raises cells from start toward the board edge along x, the start cell included. A positive
    /// direction covers 9 - start.x cells (start.x 3 raises rows 3 to 8); otherwise it covers
    /// start.x cells (3, 2, 1).
    /// </summary>
    public void ShowMovementTooltip(Coords start, int direction, int movementPoints)
    {
        HideMovementTooltip();

        int walk = direction > 0 ? 9 - start.x : start.x;
        if (walk > 0)
        {
            float animDelay = 0;
            for (int i = 0; i < walk; i++)
            {
                // Every movementPoints-th step after the first gets the waypoint height, so
                // movementPoints 2 marks i = 2, 4 and 6; it is a modulus, so it must be nonzero.
                float height = i % movementPoints == 0 && i > 0 ? m_movementTooltipWaypointHeight : m_movementTooltipHeight;
                BoardCell cell = GetCell(start.x + (i * direction), start.y);
                cell.OverrideBaseHeight(height);
                // The stagger grows only for cells whose animation actually started, so delays run
                // 0, delta, 2 * delta across those cells.
                if (cell.AnimateHeight(height, m_movementTooltipTweebDuration, animDelay * m_movementTooltipTweenDelta, null, null, BoardCell.HeightAnimationType.MovementTooltip))
                {
                    animDelay++;
                }

                m_movementTooltipActiveCells.Add(cell);
            }
        }
    }

    public void HideMovementTooltip()
    {
        int count = m_movementTooltipActiveCells.Count;
        if (count > 0)
        {
            float animDelay = 0;
            // Runs backwards so the farthest cell drops first and the wave pulls back toward the
            // start cell.
            for (int i = count - 1; i >= 0; i--)
            {
                BoardCell cell = m_movementTooltipActiveCells[i];
                cell.ClearBaseHeightOverride();
                if (cell.AnimateHeight(cell.baseHeight, m_movementTooltipTweebDuration, animDelay * m_movementTooltipTweenDelta, null, null, BoardCell.HeightAnimationType.MovementTooltip))
                {
                    animDelay++;
                }
            }

            m_movementTooltipActiveCells.Clear();
        }
    }

    /// <summary>
    /// Skips targets that are not cells and raises each target cell to one shared height with no
    /// stagger; HideAffectedTooltip undoes this through m_affectedTooltipActiveCells.
    /// </summary>
    public void ShowAffectedTooltip(IEnumerable<CardTargetLocationPlayable> targets)
    {
        HideAffectedTooltip();

        foreach (CardTargetLocationPlayable target in targets)
        {
            if (!target.IsCell)
            {
                continue;
            }

            CardTargetCell targetCell = (CardTargetCell)target;

            BoardCell cell = GetCell(targetCell.Coords);
            cell.OverrideBaseHeight(m_affectedTooltipHeight);
            cell.AnimateHeight(m_affectedTooltipHeight, m_affectedTweenDuration, 0f, null, null, BoardCell.HeightAnimationType.MovementTooltip);

            m_affectedTooltipActiveCells.Add(cell);
        }
    }

    public void HideAffectedTooltip()
    {
        int count = m_affectedTooltipActiveCells.Count;
        if (count > 0)
        {
            for (int i = count - 1; i >= 0; i--)
            {
                BoardCell cell = m_affectedTooltipActiveCells[i];
                cell.ClearBaseHeightOverride();
                cell.AnimateHeight(cell.baseHeight, m_affectedTweenDuration, 0f, null, null, BoardCell.HeightAnimationType.MovementTooltip);
            }

            m_affectedTooltipActiveCells.Clear();
        }
    }

    /// <summary>
    /// Changes the stored base height, so each Show must be paired with a Hide: every Show adds
    /// m_dofusAttackerHeight, and two Shows lift the cell twice.
    /// </summary>
    public void ShowDofusAttacker(BoardCell cell)
    {
        cell.baseHeight += m_dofusAttackerHeight;
        cell.AnimateHeight(cell.targetHeight, m_dofusAttackerDuration, 0f, null, null, BoardCell.HeightAnimationType.ToBaseValue);
    }

    public void HideDofusAttacker(BoardCell cell)
    {
        cell.baseHeight -= m_dofusAttackerHeight;
        cell.AnimateHeight(cell.targetHeight, m_dofusAttackerDuration, 0f, null, null, BoardCell.HeightAnimationType.ToTargetValue);
    }

    /// <summary>
    /// m_trapHeight defaults to -0.3, so a trap sinks the cell; the shift adds up as for the
    /// attacker, and HideTrap removes the same amount.
    /// </summary>
    public void ShowTrap(BoardCell cell)
    {
        cell.baseHeight += m_trapHeight;
        cell.AnimateHeight(cell.targetHeight, m_trapDuration, 0f, null, null, BoardCell.HeightAnimationType.ToBaseValue);
    }

    public void HideTrap(BoardCell cell)
    {
        cell.baseHeight -= m_trapHeight;
        cell.AnimateHeight(cell.targetHeight, m_trapDuration, 0f, null, null, BoardCell.HeightAnimationType.ToTargetValue);
    }

    /// <summary>
    /// Passing false sets the offset back to 0 instead of subtracting it, so repeated calls do not
    /// add up.
    /// </summary>
    public void HighlightCellContent(BoardCell cell, bool value)
    {
        var offset = value ? m_cellHighlightContentOffset : 0f;
        cell.SetTransformOffset(offset);
    }

    #endregion
}
