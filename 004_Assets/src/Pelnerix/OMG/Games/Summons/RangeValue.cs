/*
 * Holds an immutable integer range with ordered bounds: RangeValue(5, 2) gives Min 2 and Max 5.
 */
using UnityEngine;

namespace Pelnerix.OMG.Games.Summons
{
	public class RangeValue
	{
		readonly int m_min;
		readonly int m_max;

		public RangeValue(int min,int max)
		{
			m_min=Mathf.Min(min,max);
			m_max=Mathf.Max(min,max);
		}

		public int Min{get{return m_min;}}
		public int Max{get{return m_max;}}
	}
}
