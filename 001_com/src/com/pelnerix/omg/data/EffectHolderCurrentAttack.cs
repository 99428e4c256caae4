/*
 * Marker DynamicValue for the effect holder's current attack; it holds no fields of its own.
 */
using System.ComponentModel;
using static Pelnerix.OMG.Games.Common;

namespace com.pelnerix.omg.data
{
	[EditionName("EffectHolderCurrentAttack")]
	[Description("Current attack value of the effect holder")]
	public class EffectHolderCurrentAttack : DynamicValue
	{
		public EffectHolderCurrentAttack()
			: base()
		{
		}
	}
}
