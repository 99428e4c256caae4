/*
 * Base for components that replay an animation at random intervals measured in real time. Launch
 * schedules the first play within the start range. Once that time passes, Update calls
 * PlayAnimation and schedules the next play after the clip duration plus a random gap. Subclasses
 * supply both hooks.
 */
using UnityEngine;

namespace Assets.Code.Game.UI.Common.Animation
{
	public class AbstractGAFRandomPlayer : MonoBehaviour
	{
		[SerializeField] private float m_startInterval = 0;
		[SerializeField] private float m_startMaxInterval = 0;
		[SerializeField] private float m_minimumInterval = 0;
		[SerializeField] private float m_maximumInterval = 15;
		
		/// <summary>
		/// Stays 0 until Launch runs, so without Launch the first Update triggers a play straight
		/// away.
		/// </summary>
		private float m_nextPlayDate;

		public void SetParams(float startMinInterval, float startMaxInterval, float minInterval, float maxInterval)
		{
			m_startInterval = startMinInterval;
			m_startMaxInterval = startMaxInterval;
			m_minimumInterval = minInterval;
			m_maximumInterval = maxInterval;
		}

		protected void Launch()
		{
			// A start maximum below the minimum is raised to meet it, so a start of 3 with a
			// maximum of 1 gives a fixed 3-second delay.
			if(m_startMaxInterval < m_startInterval)
				m_startMaxInterval = m_startInterval;
			
			m_nextPlayDate = Time.realtimeSinceStartup + Random.Range(m_startInterval, m_startMaxInterval);
		}

		private void Update()
		{
			if(Time.realtimeSinceStartup > m_nextPlayDate)
			{
				PlayAnimation();
				m_nextPlayDate = Time.realtimeSinceStartup + GetClipDuration() + Random.Range(m_minimumInterval, m_maximumInterval);
			}
		}

		protected virtual float GetClipDuration()
		{
			return 0;
		}

		protected virtual void PlayAnimation() { }
	}
}
