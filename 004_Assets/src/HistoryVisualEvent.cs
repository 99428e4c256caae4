using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The componant to Manage eveything for HistoryEvents.
/// </summary>
public class HistoryVisualEvent : MonoBehaviour
{
    /// <summary>
    /// The possible states for a HistoryVisualEvent.
    /// </summary>
    public enum State
    {
        /// <summary>
        /// HistoryVisualEvent is in no states
        /// </summary>
        None,
        /// <summary>
        /// HistoryVisualEvent is in Piled state.
        /// </summary>
        Piled,
        /// <summary>
        /// HistoryVisualEvent is in Preview state.
        /// </summary>
        Preview,
        /// <summary>
        /// HistoryVisualEvent is in Unpiled state.
        /// </summary>
        Unpiled
    }

    [SerializeField]
    private RectTransform m_rectTransform;

    [SerializeField]
    private RectTransform m_authorDummy;

    [SerializeField]
    private RectTransform m_tragetsDummy;

    [SerializeField]
    private RectTransform m_backgroundTransform;

    [SerializeField]
    private Image m_background;

    [SerializeField]
    private CanvasGroup m_targetsCanvas;

    [SerializeField]
    private int m_targetNbLines = 2;

    [SerializeField]
    private RectTransform m_rightDummy;

    [SerializeField]
    private RectTransform m_leftDummy;

    [SerializeField]
    private HistoryEventResources m_resources;

    /// <summary>
    /// The current HistoryVisualEvent.State.
    /// </summary>
    private State m_state = State.None;

    /// <summary>
    /// If the HistoryVisualEvent is visible or not.
    /// </summary>
    private bool m_visible = false;

    /// <summary>
    /// The number of target columns needed to display all targets.
    /// </summary>
    private int m_targetNbColumns;

    /// <summary>
    /// The total size of this HistoryVisualEvent when completely displayed.
    /// </summary>
    private Vector2 m_totalSize;

    /// <summary>
    /// The size of the target part of this HistoryVisualEvent when completely displayed.
    /// </summary>
    private Vector2 m_targetLayoutSize;

    /// <summary>
    /// The size of each target part of this HistoryVisualEvent when completely displayed.
    /// </summary>
    private Vector2 m_targetSize;

    /// <summary>
    /// The RectTransform(s) for Targets column(s).
    /// </summary>
    private RectTransform[] m_targetsColumns;

    /// <summary>
    /// The author associated to this HistoryVisualEvent.
    /// </summary>
    private HistoryVisualObject m_author;

    /// <summary>
    /// The icon displayed between author and targets part.
    /// </summary>
    private CanvasGroup m_eventIcon;

    private float m_pileOffset;

    /// <summary>
    /// Delegate for OnVisiblityChanged event.
    /// </summary>
    public Action<bool> OnVisiblityChanged = null;

    /// <summary>
    /// Delegate for OnStateChanged event.
    /// </summary>
    public Action<State, State> OnStateChanged = null;

    /// <summary>
    /// The original size of this HistoryVisualEvent when author part is displayed alone.
    /// </summary>
    public Vector2 OriginalSize
    {
        get { return m_rectTransform.sizeDelta; }
    }

    /// <summary>
    /// The original aspect ratio of this HistoryVisualEvent when author part is displayed alone.
    /// </summary>
    public float OriginalRatio
    {
        get { return OriginalSize.x / OriginalSize.y; }
    }

    /// <summary>
    /// The current HistoryVisualEvent.State.
    /// </summary>
    public State CurrentState
    {
        get { return m_state; }
        set
        {
            if (m_state == value) return;

            OnStateChanged.SafeInvoke(m_state, value);

            m_state = value;
        }
    }

    /// <summary>
    /// To set the visibility of this HistoryVisualEvent.
    /// </summary>
    /// <param name="visible">Is this HistoryVisualEvent should be visible</param>
    public void setVisible(bool visible)
    {
        if (visible == m_visible) return;

        m_visible = visible;

        OnVisiblityChanged.SafeInvoke(visible);
    }

    /// <summary>
    /// The total size of this HistoryVisualEvent when completely displayed.
    /// </summary>
    public Vector2 TotalSize
    {
        get { return m_totalSize; }
    }

    /// <summary>
    /// The size of the target part of this HistoryVisualEvent when completely displayed.
    /// </summary>
    public Vector2 TargetLayoutSize
    {
        get { return m_targetLayoutSize; }
    }

    /// <summary>
    /// To initialise this HistoryVisualEvent
    /// </summary>
    /// <param name="author">The author of this HistoryVisualEvent</param>
    /// <param name="targets">The targets of this HistoryVisualEvent</param>
    /// <param name="type">The type of this HistoryVisualEvent</param>
    public void setObjects(HistoryVisualObject author, List<HistoryVisualObject> targets, HistoryEvent.Type type)
    {

        bool fight = type == HistoryEvent.Type.Fight;

        m_author = author;
        author.transform.SetParent(m_authorDummy, false);
        author.transform.localPosition = Vector3.zero;
        author.transform.localScale = Vector3.one * 0.9f;
        ApplyObjectRotation(author, true, fight);

        // Fights and events with no targets get no pile gap between the author and the targets.
        m_pileOffset = targets.Count <= 0 || fight ? 0 : m_resources.m_pileOffset;


        // Up to three targets always use a single line. This overwrites the serialized value, so a
        // second call on the same object keeps 1 lines if the first call set it.
        m_targetNbLines = targets.Count <= 3 ? 1 : m_targetNbLines;
        // With 5 targets on 2 lines this gives 3 columns.
        m_targetNbColumns = Mathf.CeilToInt((float)targets.Count / m_targetNbLines);

        // On several lines each target shrinks to 1/lines so that a column fits the author's
        // height.
        float targetScale = m_targetNbLines > 1 ? 1.0f / m_targetNbLines : fight ? m_resources.m_fightScale : m_resources.m_baseScale;

        float height = OriginalSize.y * targetScale;
        float width = OriginalSize.x * targetScale;

        m_targetSize = new Vector2(width, height);

        m_targetsColumns = new RectTransform[m_targetNbColumns];
        for (int i = 0; i < m_targetNbColumns; i++)
        {
            m_targetsColumns[i] = new GameObject("Column").AddComponent<RectTransform>();
            m_targetsColumns[i].SetParent(m_tragetsDummy, false);
            m_targetsColumns[i].anchoredPosition = new Vector2(width / 2 + width * i, 0);
            m_targetsColumns[i].anchorMin = new Vector2(0, m_targetsColumns[i].anchorMin.y);
            m_targetsColumns[i].anchorMax = new Vector2(0, m_targetsColumns[i].anchorMax.y);
        }

        for (int i = 0; i < targets.Count; i++)
        {
            // Integer division puts consecutive targets in the same column until it holds
            // m_targetNbLines of them.
            RectTransform targetColumn = m_targetsColumns[Mathf.FloorToInt(i / m_targetNbLines)];

            RectTransform targetRectTransform = targets[i].transform as RectTransform;
            targetRectTransform.SetParent(targetColumn.transform, false);
            // Lines run downward from an offset of height/2 times lines/2 (integer division). With
            // 2 lines that gives y = h/2 and then -h/2.
            targetRectTransform.anchoredPosition = new Vector2(0, height / 2 * Mathf.FloorToInt(m_targetNbLines / 2) - height * (i % m_targetNbLines));
            targetRectTransform.localScale = Vector3.one * targetScale * 0.9f;
            ApplyObjectRotation(targets[i], false, fight);
        }



        m_rightDummy.sizeDelta = m_targetSize;
        m_rightDummy.anchoredPosition = new Vector2(-m_targetSize.x / 2 - m_pileOffset, 0);

        m_leftDummy.sizeDelta = m_targetSize;
        m_leftDummy.anchoredPosition = new Vector2(m_targetSize.x / 2 + m_pileOffset, 0);

        // The target area is the columns plus a pile gap on each side.
        m_targetLayoutSize = new Vector2(width * m_targetNbColumns + m_pileOffset * 2, OriginalSize.y);

        m_totalSize = new Vector2(OriginalSize.x + m_targetLayoutSize.x, OriginalSize.y);

        // The icon is created only when there are targets. For types with no icon, createEventIcon
        // returns null and no icon is placed.
        if (targets.Count > 0)
        {
            m_eventIcon = createEventIcon(type);
            if (m_eventIcon != null)
            {
                m_eventIcon.transform.SetParent(m_authorDummy, false);
                m_eventIcon.transform.localPosition = Vector3.zero;
                m_eventIcon.transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// To put a spefic rotation to a HistoryVisualObject.
    /// </summary>
    /// <param name="visualObject">The HistoryVisualObject to rotate</param>
    /// <param name="author">If the HistoryVisualObject is the author of this HistoryVisualEvent</param>
    /// <param name="fight">If this HistoryVisualEvent is of type Fight</param>
    private void ApplyObjectRotation(HistoryVisualObject visualObject, bool author, bool fight)
    {
        // Only non-author cards outside a fight are tilted. The effect dummy is then
        // counter-rotated so the effects stay upright.
        if (fight || author || !(visualObject is HistoryVisualObjectCard)) return;

        visualObject.transform.localRotation = Quaternion.Euler(0, 0, m_resources.m_targetRotation);
        visualObject.EffectDummy.rotation = Quaternion.identity;
    }

    /// <summary>
    /// To update the targets positions when pilling 
    /// </summary>
    /// <param name="virtualParentPos">The potential parent position</param>
    /// <param name="currentParentPos">The current parent position</param>
    /// <param name="width">The width</param>
    /// <param name="canvasScale">The current scale of the parent canvas</param>
    public void updateTragetPositions(Vector3 virtualParentPos, Vector3 currentParentPos, float width, float canvasScale)
    {
        // t is 1 at OriginalSize.x width or more, and falls to 0 as width shrinks to zero. It
        // drives the author's grey fade.
        float t = 1 - Mathf.Clamp01((OriginalSize.x - width) / OriginalSize.x);
        ////////////////// UPDATE AUTHOR AND DISPLAY ONLY ///////////////

        m_author.setFadeColor(Color.Lerp(new Color(0.3f, 0.3f, 0.3f, 1f), Color.white, t));
        m_background.WithAlpha(t);

        // targetT goes from 0 to 1 as the extra width beyond the author grows to one target plus
        // both pile gaps. With no columns it follows t.
        float targetT = m_targetsColumns.Length == 0 ? t : Mathf.Clamp01((width - OriginalSize.x) / (m_targetSize.x + m_pileOffset * 2));

        if (m_eventIcon != null)
            m_eventIcon.alpha = targetT;

        // Once the targets are hidden, the layout below is skipped entirely.
        if (targetT <= Mathf.Epsilon)
        {
            m_tragetsDummy.gameObject.SetActive(false);
            return;
        }
        else
        {
            m_tragetsDummy.gameObject.SetActive(true);
            m_tragetsDummy.localScale = Vector3.one * Mathf.Lerp(0.75f, 1, targetT);
        }

        ////////////////// UPDATE BACKGROUND SIZE AND TARGET DUMMY SIZE ///////////////

        width = Mathf.Clamp(width, OriginalSize.x, m_totalSize.x);
        m_backgroundTransform.sizeDelta = new Vector2(width, m_backgroundTransform.sizeDelta.y);

        // The target area is at least one target plus both pile gaps and at most the full layout.
        float targetWidth = Mathf.Clamp(width - OriginalSize.x, m_targetSize.x + m_pileOffset * 2, m_targetLayoutSize.x);
        m_tragetsDummy.sizeDelta = new Vector2(targetWidth, m_tragetsDummy.sizeDelta.y);


        float scaleFactor = m_tragetsDummy.localScale.x;
        // The shrunken targets are kept centred against the author. With scale 0.75 and width 100,
        // minX is 12.5.
        float minX = (OriginalSize.x - OriginalSize.x * scaleFactor) / 2f;
        float targetDummyPosition = Mathf.Clamp(width - targetWidth, minX, OriginalSize.x);
        m_tragetsDummy.anchoredPosition = new Vector2(targetDummyPosition, m_tragetsDummy.anchoredPosition.y);


        ////////////////// UPDATE TARGET MOVEMENT & VISUAL STATE ///////////////

        Vector3 rightDummyGroundPos = m_rightDummy.position;
        Vector3 leftDummyGroundPos = m_leftDummy.position;

        Vector3 separatePos = (rightDummyGroundPos + leftDummyGroundPos) / 2f;

        float minLeftPileLimit = rightDummyGroundPos.x + m_pileOffset * transform.localScale.x * canvasScale;
        float minRightPileLimit = leftDummyGroundPos.x - m_pileOffset * transform.localScale.x * canvasScale;

        float maxLeftPileLimit = rightDummyGroundPos.x + m_resources.m_nbElementVisibleInPile * m_targetSize.x * transform.localScale.x * canvasScale;
        float minLeftPileColumnLimit = leftDummyGroundPos.x - m_resources.m_nbElementVisibleInPile * m_targetSize.x * transform.localScale.x * canvasScale;

        float maxColumnLimit = rightDummyGroundPos.x + (m_resources.m_nbElementVisibleInPile + 1) * m_targetSize.x * transform.localScale.x * canvasScale;
        float minColumnLimit = leftDummyGroundPos.x - (m_resources.m_nbElementVisibleInPile + 1) * m_targetSize.x * transform.localScale.x * canvasScale;

        // Whichever pile the parent is moving toward is drawn on top.
        if (virtualParentPos.x < currentParentPos.x)
        {
            m_rightDummy.SetAsLastSibling();
        }
        else
        {
            m_leftDummy.SetAsLastSibling();
        }

        for (int i = 0; i < m_targetsColumns.Length; i++)
        {
            // This is the column's world x if fully unpiled, measured from the virtual parent
            // position and scaled by the canvas and local scale.
            Vector3 potentialColumnPos = virtualParentPos + Vector3.right * (OriginalSize.x / 2 + m_pileOffset + m_targetSize.x / 2 + m_targetSize.x * i) * canvasScale * transform.localScale.x;

            // Columns more than one step past the visible pile depth are hidden.
            if (potentialColumnPos.x > maxColumnLimit || potentialColumnPos.x < minColumnLimit)
            {
                m_targetsColumns[i].gameObject.SetActive(false);
            }
            else
            {
                m_targetsColumns[i].gameObject.SetActive(true);

                // Columns left of the midpoint join the left pile, each newer one drawn on top.
                // Those past the ground position are squeezed into the pile-offset band.
                if (potentialColumnPos.x < separatePos.x)
                {
                    m_targetsColumns[i].SetParent(m_leftDummy, false);
                    m_targetsColumns[i].SetAsLastSibling();
                    if (potentialColumnPos.x < leftDummyGroundPos.x)
                    {
                        float t1 = (potentialColumnPos.x - minLeftPileColumnLimit) / (leftDummyGroundPos.x - minLeftPileColumnLimit);
                        potentialColumnPos = potentialColumnPos.WithX(Mathf.Lerp(minRightPileLimit, leftDummyGroundPos.x, t1));
                    }
                }
                else
                {
                    m_targetsColumns[i].SetParent(m_rightDummy, false);
                    m_targetsColumns[i].SetAsFirstSibling();
                    if (potentialColumnPos.x > rightDummyGroundPos.x)
                    {
                        float t1 = (potentialColumnPos.x - rightDummyGroundPos.x) / (maxLeftPileLimit - rightDummyGroundPos.x);
                        potentialColumnPos = potentialColumnPos.WithX(Mathf.Lerp(rightDummyGroundPos.x, minLeftPileLimit, t1));
                    }
                }

                // The final clamp keeps every column inside the band between the two pile limits.
                Vector3 finalPos = potentialColumnPos.ClampX(minRightPileLimit, minLeftPileLimit);

                m_targetsColumns[i].position = finalPos;
            }
        }
    }

    /// <summary>
    /// To create a visual presentation of an event.
    /// </summary>
    /// <param name="type">Type of the HistoryVisualEvent</param>
    /// <returns>The created event visual presentation if applicable</returns>
    private CanvasGroup createEventIcon(HistoryEvent.Type type)
    {
        switch (type)
        {
            case HistoryEvent.Type.Fight:
                return UnityEngine.Object.Instantiate(m_resources.m_fightIconPrefab);
            case HistoryEvent.Type.CardPlayed:
            case HistoryEvent.Type.Trigger:
                return UnityEngine.Object.Instantiate(m_resources.m_baseIconPrefab);
        }

        return null;
    }
}
