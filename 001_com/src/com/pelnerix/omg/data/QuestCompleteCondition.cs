/*
 * Condition naming a quest by its QuestId, which starts at 0; the field is tagged with the
 * QuestSelectorGUI edition class.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("QuestCompleteCondition")]
	public class QuestCompleteCondition : AbstractCondition
	{
		[EditionClass("QuestSelectorGUI")]
		private QuestId m_questId = 0;

		public QuestCompleteCondition()
		{
		}

		public QuestCompleteCondition(QuestId questId)
		{
			m_questId = questId;
		}

		public QuestId QuestId
		{
			get { return m_questId; }
			set { m_questId = value; }
		}
	}
}
