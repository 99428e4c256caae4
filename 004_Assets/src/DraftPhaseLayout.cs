using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the phase list: one DraftPhase per entry, a shared arrow that points at the current
/// phase, and a vertical scroll that follows it.
/// </summary>
public class DraftPhaseLayout : MonoBehaviour
{
	[SerializeField] protected DraftPhase[] m_phases;

    [SerializeField] protected GameObject m_arrow;
    [SerializeField] protected ScrollRect m_scrollRect;

    [SerializeField, Header("Tweens")] protected float m_arrowMovementDuration;
    [SerializeField] protected LeanTweenType m_arrowMovementEasing;

    /// <summary>
    /// Counts the phases up to and including the current one; it is recomputed only by ForceState
    /// and is the divisor for the scroll position.
    /// </summary>
    protected int m_interactablePhases;

	protected int m_currentPhase = -1;
	public int currentPhase
	{
		get
		{
			return m_currentPhase;
		}
		set
		{
		    // Setting the same index is a no-op, so ForceState runs only on a real change.
		    if (value == m_currentPhase)
                return;

		    m_currentPhase = value;
		    ForceState();
        }
	}

    public float PhaseTransitionDuration
    {
        get { return m_arrowMovementDuration; }
    }

    //--------------------------------------------------

    #region Unity Callbacks
    private void Awake()
	{
		m_arrow.SetActive(false);

        for (int i = 0; i < m_phases.Length; i++)
        {
			m_phases[i].OnClick += OnPhaseClicked;
		}
	}
	#endregion

    /// <summary>
    /// Snaps straight to a phase without tweening, marking it and every earlier phase as activated.
    /// </summary>
    public void SetActivatedPhase(int value)
    {
        if (value == m_currentPhase)
            return;

		//controls state and determine the currently highlighted phase and arrow position
		float arrowPos = m_arrow.transform.localPosition.y;
		for (int i = 0; i < m_phases.Length; i++)
		{
			bool isCurrent = i == value;
			// Phases at or before the target count as activated, so index 2 activates phases 0, 1
			// and 2.
			bool activated = i <= value;

            m_phases[i].ForceState(isCurrent, activated);

            if (isCurrent)
			{
				arrowPos = m_phases[i].arrowPosition;
			}
		}

		//scroll to phase
		m_scrollRect.verticalNormalizedPosition = (float)value / (float)(m_interactablePhases-1);

		//apply arrow position
        m_arrow.SetActive(true);
        // Only Y is replaced, so the arrow keeps its X and Z.
        m_arrow.transform.localPosition = m_arrow.transform.localPosition.WithY(arrowPos);
		
		//done
		m_currentPhase = value;
	}

    /// <summary>
    /// A flat fight index maps to three fights per phase, so index 7 is phase 2, fight 1.
    /// </summary>
    public void SetFightResult(int index, bool win)
    {
        int phaseIndex = index / 3;
        int fightIndex = index - 3 * phaseIndex;

        m_phases[phaseIndex].SetFightResult(fightIndex, win);
    }

    public IEnumerator AnimateFightResult(int index, bool win)
    {
        int phaseIndex = index / 3;
        int fightIndex = index - 3 * phaseIndex;

        // Returns the phase's enumerator without iterating it; the caller has to run it as a
        // coroutine.
        return m_phases[phaseIndex].AnimateFightResult(fightIndex, win);
    }

    public IEnumerator UnlockPhase(int index)
    {
        // An out-of-range index ends the coroutine at once instead of throwing.
        if (index < 0 || index >= m_phases.Length)
            yield break;

        DraftPhase phase = m_phases[index];
        yield return phase.Unlock();
    }

    public void ShowPhase(DraftPhase phase)
    {
        // Clicks on non-interactable phases are ignored, and clicking the current phase does not
        // restart the transition.
        if (!phase.interactable)
            return;

		//find phase index
		for (int i = 0; i < m_phases.Length; i++)
		{
			if (m_phases[i] == phase)
			{
				if (i != m_currentPhase)
					ShowPhase(i);
				break;
			}
		}
	}

	public void ShowPhase(int index)
	{
		//invalid index
		if (index < 0 || index >= m_phases.Length)
			return;

		TransitionToPhase(index);
	}

	public void ShowNextPhase()
	{
		//find next phase index
		int index = m_currentPhase + 1;

		//end of phase list
		if (index >= m_phases.Length)
			return;

		DraftPhase phase = m_phases[index];
		
		//if next phose is not interactable, abort
		if (!phase.interactable)
			return;

        //Prevent to transition if the current phase is not activated (the big arrow is not over the current phase)
        if (!m_phases[m_currentPhase].activated)
            return;

        TransitionToPhase(index);
	}

	public void ShowPreviousPhase()
	{
		//find previous phase index
		int index = m_currentPhase - 1;

		//end of phase list
		if (index < 0)
			return;

		DraftPhase phase = m_phases[index];

		//if previous phase is not interactable, abort
		if (!phase.interactable)
			return;

        //Prevent to transition if the current phase is not activated (the big arrow is not over the current phase)
        if (!m_phases[m_currentPhase].activated)
            return;

        TransitionToPhase(index);
	}

	/// <summary>
	/// Tweens the arrow and the scroll together over the same duration and easing; cancelling first
	/// keeps a new move from fighting an unfinished one.
	/// </summary>
	private void TransitionToPhase(int index)
	{
		//get target phase
		DraftPhase phase = m_phases[index];

		//move arrow
		LeanTween.cancel(m_arrow);
        LeanTween.moveLocalY(m_arrow, phase.arrowPosition, m_arrowMovementDuration).setEase(m_arrowMovementEasing);

        //scroll
        float from = m_currentPhase / (float)(m_interactablePhases - 1);
        // With 3 interactable phases the divisor is 2, so index 1 scrolls to 0.5.
        float to = index / (float)(m_interactablePhases - 1);

        LeanTween.cancel(m_scrollRect.gameObject);
        LeanTween.value(m_scrollRect.gameObject, Scroll, from, to, m_arrowMovementDuration)
            .setEase(m_arrowMovementEasing)
            .setOnComplete(() =>
            {
                // The target is marked activated only when the scroll finishes, which re-enables
                // next/previous navigation.
                phase.activated = true;
            });

        //reset current phase activated state before empty the variable
        m_phases[m_currentPhase].activated = false;

        //done
        m_currentPhase = index;
	}

    private void Scroll(float value)
    {
        m_scrollRect.verticalNormalizedPosition = value;
    }

    /// <summary>
    /// Rebuilds every phase's state from m_currentPhase and recounts the interactable phases,
    /// keeping the arrow's visibility unless a current phase is found.
    /// </summary>
    private void ForceState()
    {
        //preserve layout state and apply new current phase
        bool arrowActive = m_arrow.activeSelf;
        float arrowPos = m_arrow.transform.localPosition.y;

        m_interactablePhases = 0;

        //set up phases
        for (int i = 0; i < m_phases.Length; ++i)
        {
            bool isCurrent = i == m_currentPhase;
            bool activated = i <= m_currentPhase;

            m_phases[i].ForceState(isCurrent, activated);

            if (isCurrent)
            {
                //we have to activate the arrow as well
                arrowActive = true;
                arrowPos = m_phases[i].arrowPosition;
            }
            if (activated)
            {
                ++m_interactablePhases;
            }
        }

        m_scrollRect.verticalNormalizedPosition = (float)m_currentPhase / (float)(m_interactablePhases - 1);

        //reapply arrow state 
        m_arrow.SetActive(arrowActive);
        m_arrow.transform.localPosition = m_arrow.transform.localPosition.WithY(arrowPos);
    }

	#region Callbacks
	private void OnPhaseClicked(DraftPhase phase)
	{
		//show clicked phase
		ShowPhase(phase);
	}
	#endregion
}
