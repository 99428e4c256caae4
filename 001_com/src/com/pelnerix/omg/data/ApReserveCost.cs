/*
 * SecondaryCost subtype storing a Quantity, which is zero when the parameterless constructor is
 * used.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("ApReserveCost")]
	public class ApReserveCost : SecondaryCost
	{
		private int m_quantity;

		public ApReserveCost()
		{
		}

		public ApReserveCost(int quantity)
		{
			m_quantity = quantity;
		}

		public int Quantity
		{
			get { return m_quantity; }
			set { m_quantity = value; }
		}
	}
}
