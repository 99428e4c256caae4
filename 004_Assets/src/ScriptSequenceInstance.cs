using Pelnerix.OMG.Games.Data.Events;

/// <summary>
/// One run of a script sequence: the sequence's data and the context it was started with. The
/// context lookups walk from that context up through its parents and return the first match, or
/// null (default) when none matches.
/// </summary>
public class ScriptSequenceInstance
{
    protected readonly ScriptSequence m_data;
    protected readonly ScriptContext m_context;

    public ScriptSequenceInstance(ScriptSequence data, ScriptContext context)
    {
        m_data = data;
        m_context = context;
    }

    public ScriptSequence data
    {
        get { return m_data; }
    }

    public ScriptContext context
    {
        get { return m_context; }
    }

    /// <summary>
    /// Where a sequence's data is wanted (constant lookups), the running instance stands for it.
    /// </summary>
    public static implicit operator ScriptSequence(ScriptSequenceInstance instance)
    {
        return instance.m_data;
    }

    /// <summary>
    /// First context that is a T (T may be one of the IScriptContextWith* interfaces).
    /// </summary>
    public T GetFirstContext<T>() where T : IScriptContext
    {
        for (ScriptContext current = m_context; current != null; current = current.parent)
        {
            if (current is T)
            {
                return (T)(object)current;
            }
        }
        return default(T);
    }

    /// <summary>
    /// First context of exactly the class T or a subclass of it.
    /// </summary>
    public T GetFirstContextWithType<T>() where T : ScriptContext
    {
        for (ScriptContext current = m_context; current != null; current = current.parent)
        {
            T context = current as T;
            if (context != null)
            {
                return context;
            }
        }
        return null;
    }

    /// <summary>
    /// First context triggered by a game event of type T.
    /// </summary>
    public ScriptContext GetFirstContextWithEvent<T>() where T : GameEvent
    {
        for (ScriptContext current = m_context; current != null; current = current.parent)
        {
            if (current.trigger is T)
            {
                return current;
            }
        }
        return null;
    }
}
