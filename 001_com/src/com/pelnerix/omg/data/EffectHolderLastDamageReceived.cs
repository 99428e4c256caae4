/*
 * Parameterless DynamicValue subtype; it stores nothing, so its meaning comes from its type alone.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("EffectHolderLastDamageReceived")]
	[Description("Last damage points received by the effect holder")]
	public class EffectHolderLastDamageReceived : DynamicValue
	{
		public EffectHolderLastDamageReceived()
		{
		}
	}
}
