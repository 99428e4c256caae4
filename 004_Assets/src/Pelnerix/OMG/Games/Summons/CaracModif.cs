/*
 * Compares a stat's current value with a reference value, classifies the result and maps it to a
 * color from OmgMain.MatchPrefabsFactory, or white when that factory is null.
 */
using System;
using UnityEngine;

namespace Pelnerix.OMG.Games.Summons
{
	internal static class CaracModif
	{
		public static CaracStatus Status(int currentValue,int initial,int max)
		{
			if(currentValue<max)
			{
				return CaracStatus.NOT_CLEAN;
			}

			if(initial==max)
			{
				return CaracStatus.CLEAN;
			}

			return CaracStatus.CLEAN_AT_MODIFIED_MAX;
		}

		private static Color GetColor(this CaracStatus status)
		{
			if(null==OmgMain.MatchPrefabsFactory)
			{
				return Color.white;
			}

			switch(status)
			{
				case CaracStatus.CLEAN:
				return OmgMain.MatchPrefabsFactory.CleanCaracColor;
				case CaracStatus.CLEAN_AT_MODIFIED_MAX:
				return OmgMain.MatchPrefabsFactory.CleanAndModifiedCaracColor;
				case CaracStatus.NOT_CLEAN:
				return OmgMain.MatchPrefabsFactory.NotCleanCaracColor;
				default:
				return OmgMain.MatchPrefabsFactory.CleanCaracColor;
			}
		}

		public static Color GetStatusColor(int currentValue,int value,bool lessIsBetter=false)
		{
			//Invert current value and value if less is better, the rest of the function is working as usual
			if(lessIsBetter)
			{
				currentValue=-currentValue;
				value=-value;
			}

			// Current 3 and value 5 give max 5, so NOT_CLEAN; 7 and 5 give CLEAN_AT_MODIFIED_MAX;
			// equal values give CLEAN. With lessIsBetter, 3 and 5 become -3 and -5, so max is -3
			// and the result is CLEAN_AT_MODIFIED_MAX.
			int max=Math.Max(currentValue,value);
			CaracStatus s=Status(currentValue,value,max);

			return GetColor(s);
		}
	}
}
