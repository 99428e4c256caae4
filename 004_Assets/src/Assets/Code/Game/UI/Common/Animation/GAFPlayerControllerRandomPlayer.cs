/*
 * Plays a named animation through the GAFPlayerController at random intervals. It plays only while
 * the controller is idle, so it does not interrupt another animation. Scheduling starts when
 * SetAnimName is called.
 */
using UnityEngine;
using GAFInternal.Core;

namespace Assets.Code.Game.UI.Common.Animation
{
	[RequireComponent(typeof(GAFPlayerController))]
	public class GAFPlayerControllerRandomPlayer : AbstractGAFRandomPlayer
	{
		private GAFPlayerController m_playerController;
		private string m_animName;

		private void Awake()
		{
			m_playerController = GetComponent<GAFPlayerController>();
		}

		public void SetAnimName(string animName)
		{
			m_animName = animName;
			Launch();
		}

		protected override float GetClipDuration()
		{
			if(null == m_animName)
				return 0;

			GAFBaseClip baseClip = m_playerController.BaseClip;
			// Returns the duration of whatever the base clip currently holds.
			return baseClip.GetDurationInSeconds();
		}

		protected override void PlayAnimation()
		{
			if(null != m_animName && m_playerController.IsIdle)
			{
				m_playerController.SetAnimation(m_animName);
			}
		}
	}
}
