/*
 * Turns mouse wheel input into one-step phase changes: scrolling up shows the next phase,
 * scrolling down the previous one, and a zero vertical delta does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DraftScrollSnap : MonoBehaviour, IScrollHandler
{
	#region Serializable Fields
	[SerializeField] protected DraftPhaseLayout m_draftPhaseLayout;
	#endregion

	#region Pointer Events
	public void OnScroll(PointerEventData eventData)
	{
		if (eventData.scrollDelta.y > 0) m_draftPhaseLayout.ShowNextPhase();
		else if (eventData.scrollDelta.y < 0) m_draftPhaseLayout.ShowPreviousPhase();
	}
	#endregion
}
