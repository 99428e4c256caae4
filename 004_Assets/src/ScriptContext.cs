/*
 * Base context carried through a script sequence. It holds the game event that triggered it, the
 * sequence instance it belongs to and an optional parent context, which ScriptContextStack links.
 */
using Pelnerix.OMG.Games.Data.Events;

public class ScriptContext : IScriptContext
{
    protected readonly GameEvent m_trigger;
    protected ScriptSequenceInstance m_sequence;
    protected ScriptContext m_parent = null;


    public ScriptContext(GameEvent pTrigger)
    {
        m_trigger = pTrigger;
    }

	/// <summary>
	/// Copies the trigger and the parent but not the sequence, which stays null on the copy until
	/// it is set.
	/// </summary>
	public ScriptContext(ScriptContext other)
	{
		this.m_trigger = other.m_trigger;
		this.m_parent = other.m_parent;
	}

    public GameEvent trigger
    {
        get
        {
            return m_trigger;
        }
    }

    public ScriptSequenceInstance sequence
    {
        get
        {
            return m_sequence;
        }
        set
        {
            m_sequence = value;
        }
    }

    public ScriptContext parent
    {
        get
        {
            return m_parent;
        }
        set
        {
            m_parent = value;
        }
    }
}
