/*
 * Pairs a Treshold count with a DurationInSec window, both 1 by default.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("QuantityPerDuration")]
	public class QuantityPerDuration
	{
		/// <summary>
		/// Neither value is validated here, so zero or negative values are stored as given.
		/// </summary>
		private int m_treshold = 1;
		private int m_durationInSec = 1;

		public QuantityPerDuration()
		{
		}

		public QuantityPerDuration(int treshold, int durationInSec)
		{
			m_treshold = treshold;
			m_durationInSec = durationInSec;
		}

		public int Treshold
		{
			get { return m_treshold; }
			set { m_treshold = value; }
		}

		public int DurationInSec
		{
			get { return m_durationInSec; }
			set { m_durationInSec = value; }
		}
	}
}
