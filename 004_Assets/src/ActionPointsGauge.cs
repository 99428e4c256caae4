/*
 * Shows a count of enabled action points on a fixed list of icons, wrapping around the list and
 * raising each icon's level when the count is larger than the list. SetActionPoint and
 * SetAvailableActionPoint store their counts and restart SetAPCoroutine, which starts only while
 * the object is active and the gauge is enabled. When the count grows, each newly enabled point
 * lights up 0.1 s after the last and raises a sound event; otherwise every icon is set at once.
 * setEnable(false) stops the coroutine and resets each icon to Empty or Disable.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.Events;

public class ActionPointsGauge : MonoBehaviour
{
	[SerializeField]
	private List<ActionPoint> m_actionPointList;

	private bool m_enable;

	private int m_availableActionPoints;

	private int m_enableActionPoints;

	private int m_blinkingActionPoints;

	/// <summary>
	/// The enabled count applied by the last coroutine that finished. Comparing the new count with
	/// it chooses between the animated path and the immediate path.
	/// </summary>
	private int m_lastEnableActionPoint;

	/// <summary>
	/// Index of the last point that raised the new-available sound, so the same index does not
	/// raise it twice in a row.
	/// </summary>
	private int m_lastEnableAvailableActionPointIndex = -1;

	private Coroutine m_actionPointCoroutine;

	[HideInInspector]
	public UnityEvent OnNewActionPointAvailableEnableSound;

	[HideInInspector]
	public UnityEvent OnActionPointEnableSound;

	public List<ActionPoint> ActionPointStars => m_actionPointList;

	private void OnEnable()
	{
		UpdateActionPoints();
	}

	private void OnDestroy()
	{
		StopAPCoroutine();
	}

	public void BlinkActionPoint(int count)
	{
		m_blinkingActionPoints = count;
		int pointCount = m_actionPointList.Count;
		int loopCount = Mathf.Max(pointCount, m_enableActionPoints);
		for (int i = 0; i < loopCount; i++)
		{
			ActionPoint actionPoint = m_actionPointList[i % pointCount];
			// Blinking covers indices from enable-blinking to enable-1; with enable 5 and blinking
			// 2, indices 3 and 4 blink. Indices past the list wrap with modulo, so the highest
			// index for an icon sets its blink last.
			bool blink = i >= m_enableActionPoints - m_blinkingActionPoints && i < m_enableActionPoints;
			actionPoint.setBlink(blink);
		}
	}

	public void SetAvailableActionPoint(int ap)
	{
		if (m_availableActionPoints != ap)
		{
			m_availableActionPoints = ap;
			UpdateActionPoints();
		}
	}

	public void SetActionPoint(int ap)
	{
		if (m_enableActionPoints != ap)
		{
			m_enableActionPoints = ap;
			UpdateActionPoints();
		}
	}

	public void setEnable(bool value)
	{
		m_enable = value;
		if (value)
		{
			UpdateActionPoints();
			return;
		}
		StopAPCoroutine();
		int count = m_actionPointList.Count;
		for (int i = 0; i < count; i++)
		{
			ActionPoint actionPoint = m_actionPointList[i];
			actionPoint.setBlink(value: false);
			if (i < m_availableActionPoints)
			{
				actionPoint.setState(ActionPoint.State.Empty, 0, withTransition: false);
			}
			else
			{
				actionPoint.setState(ActionPoint.State.Disable, 0, withTransition: false);
			}
		}
		// With this at 0, the next enable with any points takes the animated path for every point.
		m_lastEnableActionPoint = 0;
	}

	private void UpdateActionPoints()
	{
		if (base.gameObject.activeInHierarchy && m_enable)
		{
			StopAPCoroutine();
			m_actionPointCoroutine = StartCoroutine(SetAPCoroutine(m_enableActionPoints, m_availableActionPoints, m_blinkingActionPoints));
		}
	}

	private IEnumerator SetAPCoroutine(int enable, int available, int blinking)
	{
		if (enable < blinking)
		{
			Debug.LogError("[ActionPointsGauge.SetAPCoroutine] cannot blink non enable action points");
			blinking = enable;
		}
		if (enable > m_lastEnableActionPoint)
		{
			int actionPointCount = Mathf.Max(m_actionPointList.Count, enable);
			for (int i = 0; i < actionPointCount; i++)
			{
				ActionPoint actionPoint = m_actionPointList[i % m_actionPointList.Count];
				// The level counts how many times the index has wrapped: with 4 icons, index 6
				// uses icon 2 at level 1.
				int actionPointLevel = i / m_actionPointList.Count;
				if (i < enable)
				{
					// Points that were already enabled are set without delay or sound, and only if
					// they are not already Enable.
					if (i < m_lastEnableActionPoint)
					{
						if (actionPoint.CurrentState != ActionPoint.State.Enable)
						{
							actionPoint.setState(ActionPoint.State.Enable, actionPointLevel);
						}
						continue;
					}
					// The point that completes the available count raises the distinct sound; the
					// others raise the regular one.
					if (i == available - 1 && i != m_lastEnableAvailableActionPointIndex)
					{
						m_lastEnableAvailableActionPointIndex = i;
						OnNewActionPointAvailableEnableSound.SafeInvoke();
					}
					else
					{
						OnActionPointEnableSound.SafeInvoke();
					}
					actionPoint.setState(ActionPoint.State.Enable, actionPointLevel);
					yield return new WaitForSeconds(0.1f);
				}
				else if (i < available)
				{
					actionPoint.setState(ActionPoint.State.Empty, 0);
				}
				else
				{
					actionPoint.setState(ActionPoint.State.Disable, 0);
				}
			}
		}
		else
		{
			// Same or lower count: each icon is set once. With 4 icons and enable 6, the max level
			// is 1 and the min level is 0, so icons 0 and 1 (i < 6 % 4 = 2) get level 1 and icons
			// 2 and 3 get level 0. With enable 8, every icon gets level 1.
			int maxActionLevel = ((enable <= m_actionPointList.Count) ? 0 : Mathf.FloorToInt((float)enable / (float)m_actionPointList.Count));
			int minActionLevel = ((enable > m_actionPointList.Count) ? (maxActionLevel - 1) : 0);
			for (int i = 0; i < m_actionPointList.Count; i++)
			{
				ActionPoint actionPoint = m_actionPointList[i];
				int actionPointLevel = ((i < enable % m_actionPointList.Count) ? maxActionLevel : minActionLevel);
				if (i < enable)
				{
					actionPoint.setState(ActionPoint.State.Enable, actionPointLevel);
				}
				else if (i < available)
				{
					actionPoint.setState(ActionPoint.State.Empty, 0);
				}
				else
				{
					actionPoint.setState(ActionPoint.State.Disable, 0);
				}
			}
		}
		// This is reached only when the coroutine completes. A stopped run leaves the previous
		// count, so the next run animates the same points again.
		m_lastEnableActionPoint = enable;
		m_actionPointCoroutine = null;
	}

	private void StopAPCoroutine()
	{
		if (m_actionPointCoroutine != null)
		{
			StopCoroutine(m_actionPointCoroutine);
			m_actionPointCoroutine = null;
		}
	}
}
