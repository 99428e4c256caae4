/*
 * Base for an element placed by a pile layout. It keeps a pile state and a visibility flag and
 * raises a callback only when one of them actually changes. The state callback sees the old and
 * new values before the stored state is updated.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public abstract class PileLayoutElement : MonoBehaviour
{
	public enum State
	{
		None,
		RightPiled,
		Preview,
		LeftPiled
	}

	private State	m_state;
	private bool	m_visible;

	public Action<bool>				OnVisiblityChanged;
	public Action<State, State>		OnStateChanged;

	public		 State CurrentState
	{
		get
		{
			return m_state;
		}
		set
		{
			if (m_state == value)
				return;

			OnStateChanged.SafeInvoke(m_state, value);

			m_state = value;
		}
	}

	public void setVisible(bool visible)
	{
		if (visible == m_visible)
			return;

		m_visible = visible;

		OnVisiblityChanged.SafeInvoke(visible);
	}

	public abstract void setFadeToPile(float value);
	public abstract void setFadeInPile(float value);
}
