/*
 * Effect data, accepted on SummonOrDofus targets, whose Damage dynamic value defaults to a
 * constant integer 1 when built without arguments.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("Damage")]
	[Description("Inflige des dégats")]
	[EffectTargetAccepted("SummonOrDofus")]
	public class DamageData : EffectData
	{
		private DynamicValue m_damage = new ConstIntegerValue(1);

		public DamageData()
		{
		}

		public DamageData(DynamicValue damage)
		{
			m_damage = damage;
		}

		public DynamicValue Damage
		{
			get { return m_damage; }
			set { m_damage = value; }
		}
	}
}
