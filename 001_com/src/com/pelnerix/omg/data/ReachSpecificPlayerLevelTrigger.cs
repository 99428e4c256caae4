/*
 * Quest trigger holding a target Level, which is 0 until set; the class stores it without any
 * range check.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("ReachSpecificPlayerLevelTrigger")]
	[Description("Atteindre un niveau donné dans les parties classées")]
	public class ReachSpecificPlayerLevelTrigger : QuestTrigger
	{
		private int m_level;

		public ReachSpecificPlayerLevelTrigger()
		{
		}

		public ReachSpecificPlayerLevelTrigger(int level)
		{
			m_level = level;
		}

		public int Level
		{
			get { return m_level; }
			set { m_level = value; }
		}
	}
}
