/*
 * Replays a GAF clip from frame 0 at random intervals. The clip is set to play once per trigger,
 * and scheduling starts in Awake.
 */
using UnityEngine;
using GAFInternal.Core;

namespace Assets.Code.Game.UI.Common.Animation
{
	public class GAFRandomPlayer : AbstractGAFRandomPlayer
	{
		private IGAFMovieClip m_clip;

		private void Awake()
		{
			m_clip = GetComponent<IGAFMovieClip>();
			m_clip.setAnimationWrapMode(GAFWrapMode.Once);
			Launch();
		}

		protected override float GetClipDuration()
		{
			return m_clip.duration();
		}

		protected override void PlayAnimation()
		{
			m_clip.gotoAndPlay(0);
		}
	}
}
