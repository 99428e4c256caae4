/*
 * Quest trigger holding one QuestType, stored as given and left at the type's default when the
 * parameterless constructor is used.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[Description("Terminer une quête de type")]
	[EditionName("QuestTypeComplete")]
	public class QuestTypeCompleteQuestTrigger : QuestTrigger
	{
		private QuestType m_questType;

		public QuestTypeCompleteQuestTrigger()
		{
		}

		public QuestTypeCompleteQuestTrigger(QuestType questType)
		{
			m_questType = questType;
		}

		public QuestType QuestType
		{
			get { return m_questType; }
			set { m_questType = value; }
		}
	}
}
