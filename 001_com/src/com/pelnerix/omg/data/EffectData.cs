/*
 * Abstract root of the effect data types; it holds no state.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[Description("valeur sur 100")]
	[EditionName("Effect")]
	public abstract class EffectData
	{
		public EffectData()
		{
		}
	}
}
