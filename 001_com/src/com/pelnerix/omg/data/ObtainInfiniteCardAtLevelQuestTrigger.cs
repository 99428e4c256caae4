using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	/// <summary>
	/// Carries both a level and a maximum level; nothing here checks that level stays at or below
	/// the maximum.
	/// </summary>
	[Description("Obtenir une carte Infinite niveau X")]
	[EditionName("ObtainInfiniteCardAtLevel")]
	public class ObtainInfiniteCardAtLevelQuestTrigger : QuestTrigger
	{
		/// <summary>
		/// Both fields default to zero when the parameterless constructor is used.
		/// </summary>
		private int m_level;

		private int m_maxlevel;

		/// <summary>
		/// Initializes a new instance of the <see cref="ObtainInfiniteCardAtLevelQuestTrigger"/> class.
		/// </summary>
		public ObtainInfiniteCardAtLevelQuestTrigger()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ObtainInfiniteCardAtLevelQuestTrigger"/> class.
		/// </summary>
		/// <param name="level">The level.</param>
		/// <param name="maxlevel">The maxlevel.</param>
		public ObtainInfiniteCardAtLevelQuestTrigger(int level, int maxlevel)
		{
			m_level = level;
			m_maxlevel = maxlevel;
		}

		/// <summary>
		/// Gets or sets the level.
		/// </summary>
		/// <value>The level.</value>
		public int Level
		{
			get { return m_level; }
			set { m_level = value; }
		}

		/// <summary>
		/// Gets or sets the maxlevel.
		/// </summary>
		/// <value>The maxlevel.</value>
		public int Maxlevel
		{
			get { return m_maxlevel; }
			set { m_maxlevel = value; }
		}
	}
}
