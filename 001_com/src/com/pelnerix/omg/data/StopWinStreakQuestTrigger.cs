/*
 * Quest trigger holding a WinStreak count, 0 by default. According to its Description, streaks of
 * at least this length are the ones that count.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("StopWinStreak")]
	[Description("Arrêter une chaîne de victoires d'un joueur (X victoires ou plus)")]
	public class StopWinStreakQuestTrigger : QuestTrigger
	{
		private int m_winStreak;

		public StopWinStreakQuestTrigger()
		{
		}

		public StopWinStreakQuestTrigger(int winStreak)
		{
			m_winStreak = winStreak;
		}

		public int WinStreak
		{
			get { return m_winStreak; }
			set { m_winStreak = value; }
		}
	}
}
