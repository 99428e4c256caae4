namespace com.pelnerix.omg.data {
	/// <summary>CardBack description.</summary>
	[EditionName("CardBack")]
	public class CardBackData
	{
		/// <summary>
		/// The parameterless constructor leaves the id and god at their defaults and IsDefault
		/// false, and callers fill them in through the setters.
		/// </summary>
		public CardBackData()
		{		
		}
	
		public CardBackData(CardBackId id, bool isDefault, God forGod)
		{
			m_id = id;
			m_isDefault = isDefault;
			m_forGod = forGod;
		}
	
		/// <summary>
		/// Getter and setter for Id
		/// </summary>
		public CardBackId Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		/// <summary>
		/// Getter and setter for IsDefault
		/// </summary>
		public bool IsDefault
		{
			get { return m_isDefault; }
			set { m_isDefault = value; }
		}

		/// <summary>
		/// Getter and setter for ForGod
		/// </summary>
		public God ForGod
		{
			get { return m_forGod; }
			set { m_forGod = value; }
		}

		private CardBackId m_id;
		private bool m_isDefault;
		private God m_forGod;

	}

}
