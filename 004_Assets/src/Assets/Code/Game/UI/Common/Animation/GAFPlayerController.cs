/*
 * Drives a GAF clip through a cycle of one-shot animations followed by an idle loop. On enable it
 * waits for the clip to start playing, then stops it and marks itself initialized and idle. After
 * that, Update plays any animation queued by SetAnimation once, and switches to the looping idle
 * animation when the clip stops. m_isProcessing holds off the idle switch until the clip reports
 * that the requested animation is playing.
 */
using System.Collections;
using UnityEngine;
using GAF;
using GAFInternal.Core;

namespace Assets.Code.Game.UI.Common.Animation
{
	public class GAFPlayerController : MonoBehaviour
	{
		private GAFBaseClip m_baseClip;
		private IGAFMovieClip m_clip;

		private string m_nextAnimation;
		private string m_idleAnimation;

		private bool m_isIdle;
		private bool m_isProcessing;

		private bool m_initialized;
		private Coroutine m_initCoroutine;

		public bool IsIdle
		{
			get { return m_isIdle; }
		}

		public GAFBaseClip BaseClip
		{
			get { return m_baseClip; }
		}
		
		private void Awake()
		{
			m_clip = GetComponent<IGAFMovieClip>();
			m_baseClip = GetComponent<GAFBaseClip>();
		}

		private void OnEnable()
		{
			// Any earlier wait is stopped before a new one starts, so at most one initialization
			// coroutine runs.
			if(null != m_initCoroutine)
				StopCoroutine(m_initCoroutine);
			
			if(!m_initialized)
				m_initCoroutine = StartCoroutine(InitializeCoroutine());
		}

		private IEnumerator InitializeCoroutine()
		{
			while(!m_clip.isPlaying())
				yield return null;
			
			m_clip.stop();
			m_isIdle = true;

			m_initialized = true;
			m_initCoroutine = null;
		}

		public void IncreaseSortingOrder()
		{
			m_baseClip.settings.spriteLayerValue = m_baseClip.settings.spriteLayerValue + 1;
		}

		public void SetSortingOrder(int order)
		{
			m_baseClip.settings.spriteLayerValue = order;
		}

		public void SetIdleAnimation(string idleanimation)
		{
			m_idleAnimation = idleanimation;
		}

		public void SetAnimation(string nextAnimation)
		{
			m_nextAnimation = nextAnimation;
		}

		private void Update()
		{
			if(!m_initialized)
				return;
			
			// Only the latest SetAnimation call made before this frame plays, because each call
			// overwrites the field.
			if(null != m_nextAnimation)
			{
				m_isProcessing = true;
				
				m_baseClip.SetSymbolName(m_nextAnimation, GAFWrapMode.Once);
				m_nextAnimation = null;

				m_isIdle = false;
			}

			if(!m_clip.isPlaying() && !m_isProcessing && null != m_idleAnimation)
			{
				m_baseClip.SetSymbolName(m_idleAnimation, GAFWrapMode.Loop);
				m_isIdle = true;
			}

			// Cleared once the clip is seen playing, so the idle animation takes over when the
			// one-shot ends.
			if(m_isProcessing && m_clip.isPlaying())
			{
				m_isProcessing = false;
			}
		}
	}
}
