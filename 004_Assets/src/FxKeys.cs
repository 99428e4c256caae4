/*
 * Four dynamic FX keys, each wrapping one enum value and turning it into an FxKey built from the
 * enum's Type and its integer value. GetValue ignores the sequence, so the key depends only on the
 * stored Value.
 */
using com.pelnerix.omg.data;
using Assets.Code.Core.Graphics;

public class FxKeyFightObjectEventEffect : DynamicFxKey
{
	protected FightObjectEventEffect m_value;

	public FightObjectEventEffect Value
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

	public override FxKey GetValue(ScriptSequence sequence)
	{
		// Example: a value whose integer is 2 yields FxKey(typeof(FightObjectEventEffect), 2). The
		// other three classes follow the same pattern with their own enum type.
		return new FxKey(typeof(FightObjectEventEffect), (int)m_value);
	}
}

public class FxKeyFightObjectCapacity : DynamicFxKey
{
	protected FightObjectCapacity m_value;

	public FightObjectCapacity Value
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

	public override FxKey GetValue(ScriptSequence sequence)
	{
		return new FxKey(typeof(FightObjectCapacity), (int)m_value);
	}
}

public class FxKeySummonProperty : DynamicFxKey
{
	protected SummonProperty m_value;

	public SummonProperty Value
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

	public override FxKey GetValue(ScriptSequence sequence)
	{
		return new FxKey(typeof(SummonProperty), (int)m_value);
	}
}

public class FxKeyPersistentFx : DynamicFxKey
{
	protected PersistentFx m_value;

	public PersistentFx Value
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

	public override FxKey GetValue(ScriptSequence sequence)
	{
		return new FxKey(typeof(PersistentFx), (int)m_value);
	}
}
