/*
 * Turns an FxKey choice into a value for scripts. FxKeyFightObjectEventScript pairs the
 * FightObjectEventScript type with m_value converted to int, and it ignores the sequence.
 */
using Assets.Code.Core.Graphics;

public abstract class DynamicFxKey
{
	public abstract FxKey GetValue( ScriptSequence sequence );
}

public class FxKeyFightObjectEventScript : DynamicFxKey
{
	protected FightObjectEventScript m_value;

	public FightObjectEventScript Value
	{
		get
		{
			return m_value;
		}
		set
		{
			m_value = value;
		}
	}

	public override FxKey GetValue( ScriptSequence sequence )
	{
		return new FxKey( typeof( FightObjectEventScript ), (int)m_value );
	}
}
