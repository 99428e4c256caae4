/*
 * Fades a window in or out by tweening its CanvasGroup alpha with LeanTween. The GameObject is
 * activated before fading in and deactivated when a fade-out completes. The first animation first
 * snaps alpha to its starting value (0 for Open, 1 for Close).
 */
using System;
using UnityEngine;

namespace Assets.Code.Game.UI.Custo
{
	public class CustoWindow : MonoBehaviour
	{
		[SerializeField]
		private CanvasGroup m_canvasGroup;

		private bool m_firstTimeAnimated = true;

		public CanvasGroup CanvasGroup
		{
			get
			{
				return m_canvasGroup;
			}
		}

		public void Open(float duration, float delay)
		{
			base.gameObject.SetActive(true);
			if (m_firstTimeAnimated)
			{
				m_canvasGroup.alpha = 0f;
				m_firstTimeAnimated = false;
			}
			// Cancelling pending tweens lets a new fade start from the current alpha, so an
			// unfinished fade-out cannot hide the window afterwards.
			LeanTween.cancel(base.gameObject);
			LeanTween.value(base.gameObject, delegate(float a)
			{
				m_canvasGroup.alpha = a;
			}, m_canvasGroup.alpha, 1f, duration).setDelay(delay);
		}

		public void Close(float duration, float delay = 0f)
		{
			if (m_firstTimeAnimated)
			{
				m_canvasGroup.alpha = 1f;
				m_firstTimeAnimated = false;
			}
			LeanTween.cancel(base.gameObject);
			LeanTween.value(base.gameObject, delegate(float a)
			{
				m_canvasGroup.alpha = a;
			}, m_canvasGroup.alpha, 0f, duration).setDelay(delay).setOnComplete((Action)delegate
			{
				base.gameObject.SetActive(false);
			});
		}
	}
}
