/*
 * Reward item holding a tutorial step; the parameterless constructor leaves Step at its default
 * value.
 */
using Pelnerix.Core;

namespace com.pelnerix.omg.data
{
	[EditionName("TutorialStepRewardItem")]
	public class TutorialStepRewardItemData : AbstractRewardItemData
	{
		private TutorialStep m_step;

		public TutorialStepRewardItemData()
			: base()
		{
		}

		public TutorialStepRewardItemData(TutorialStep step)
			: base()
		{
			m_step = step;
		}

		public TutorialStep Step
		{
			get
			{
				return m_step;
			}

			set
			{
				m_step = value;
			}
		}
	}
}
