/*
 * Pairs a count with a CardOccurencesData. The parameterless constructor starts at count 0 with a
 * newly created occurrences object. The two-argument constructor and the setter store the
 * reference they are given, which may be null.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardOccurencesWithCount")]
	public class CardOccurencesWithCountData
	{
		private int m_count;
		private CardOccurencesData m_occurences = new CardOccurencesData();

		public CardOccurencesWithCountData()
		{
		}

		public CardOccurencesWithCountData(int count, CardOccurencesData occurences)
		{
			this.m_count = count;
			this.m_occurences = occurences;
		}
		public int Count
		{
			get
			{
				return this.m_count;
			}
			set
			{
				this.m_count = value;
			}
		}
		public CardOccurencesData Occurences
		{
			get
			{
				return this.m_occurences;
			}
			set
			{
				this.m_occurences = value;
			}
		}
	}
}
