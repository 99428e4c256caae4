/*
 * Target filter data holding how many cells to take on each side.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("CellsOnRowInFront")]
	public class CellsOnRowInFrontData : TargetFilterData
	{
		/// <summary>
		/// With the default of 1 the total size is 3, and with 2 it is 5.
		/// </summary>
		[Description("Nombre de cellules de chaque côté. Taille totale = ce nombre * 2 + 1")]
		private int m_cellsOnEachSide = 1;

		public CellsOnRowInFrontData()
		{
		}

		public CellsOnRowInFrontData(int cellsOnEachSide)
		{
			m_cellsOnEachSide = cellsOnEachSide;
		}

		public int CellsOnEachSide
		{
			get { return m_cellsOnEachSide; }
			set { m_cellsOnEachSide = value; }
		}
	}
}
