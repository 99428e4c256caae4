/*
 * Drives one action-point icon's Animator from a state (Disable, Empty or Enable) and a level.
 * setState stores the new values, and when the object is active, updateState clears any pending
 * triggers. It then either fires transition triggers, adding EnableUp or EnableDown when the level
 * changed, or jumps straight to the matching Animator state with Play.
 */
using UnityEngine;

public class ActionPoint : MonoBehaviour
{
	public enum State
	{
		Disable,
		Empty,
		Enable
	}

	[SerializeField]
	private Animator m_animator;

	[SerializeField]
	private GameObject m_glow;

	private State m_state;

	private int m_level;

	public State CurrentState => m_state;

	public int Level => m_level;

	public void setBlink(bool value)
	{
		m_animator.SetBool("Blink", value);
	}

	public void setState(State state, int level, bool withTransition = true)
	{
		// Only calls with a transition are skipped when nothing changed, so a call without a
		// transition can always force the Animator back to the stored state.
		if (state == m_state && level == m_level && withTransition)
		{
			return;
		}
		int deltaLevel = level - m_level;
		m_state = state;
		m_level = level;
		// While inactive, the values are stored but the Animator is not touched, so the next delta
		// is measured from them.
		if (!base.gameObject.activeInHierarchy)
		{
			return;
		}
		updateState(state, deltaLevel, withTransition);
	}

	private void updateState(State state, int deltaLevel, bool withTransition)
	{
		// Resetting all five triggers first stops a trigger left over from an earlier call from
		// firing along with the new one.
		m_animator.ResetTrigger("Disable");
		m_animator.ResetTrigger("Empty");
		m_animator.ResetTrigger("Enable");
		m_animator.ResetTrigger("EnableUp");
		m_animator.ResetTrigger("EnableDown");
		if (withTransition)
		{
			switch (state)
			{
			case State.Disable:
				m_animator.SetTrigger("Disable");
				break;
			case State.Empty:
				m_animator.SetTrigger("Empty");
				break;
			case State.Enable:
				m_animator.SetTrigger("Enable");
				if (deltaLevel != 0)
				{
					m_animator.SetTrigger((deltaLevel > 0) ? "EnableUp" : "EnableDown");
				}
				break;
			}
		}
		else
		{
			switch (state)
			{
			case State.Disable:
				m_animator.Play("Disable", 0, 0f);
				break;
			case State.Empty:
				m_animator.Play("Empty", 0, 0f);
				break;
			case State.Enable:
				m_animator.Play("Enable", 0, 0f);
				break;
			}
		}
	}
}
