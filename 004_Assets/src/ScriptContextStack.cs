/*
 * Indexes contexts by their triggering event, and each event owns a stack with the newest context
 * on top. Push sets the pushed context's parent from the stack of the given parent event. Get
 * walks an event's stack from the top and returns the newest context of the requested type, or
 * null.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;

public class ScriptContextStack
{
    protected readonly Dictionary<GameEvent, Stack<ScriptContext>> m_eventToContext = new Dictionary<GameEvent, Stack<ScriptContext>>();

    public void Clear()
    {
        m_eventToContext.Clear();
    }

    public T Get<T>(GameEvent e) where T : ScriptContext
    {
        Stack<ScriptContext> contextStak = null;

        if (m_eventToContext.TryGetValue(e, out contextStak))
        {
            foreach (var context in contextStak)
            {
                if (context is T)
                    return context as T;
            }
        }

        return null;
    }

    public void Push(ScriptContext item, GameEvent parentEvent)
    {
        GameEvent contextEvent = item.trigger;
        Stack<ScriptContext> contextStack = null;

        // A context pushed under its own event becomes a sibling of the current top by inheriting
        // that top's parent. Example: A(e1) is pushed with no parent event, and B(e2) pushed with
        // parent e1 gets parent A. Then C(e2) pushed with parent e2 also gets parent A and sits
        // above B.
        if (contextEvent == parentEvent)
        {
            if (m_eventToContext.TryGetValue(contextEvent, out contextStack))
            {
                var parentContext = contextStack.Peek();
                if (parentContext != null)
                    item.parent = parentContext.parent;
            }
            else
            {
                contextStack = new Stack<ScriptContext>(1);
                m_eventToContext.Add(contextEvent, contextStack);
            }
        }
        else
        {
            Stack<ScriptContext> parentStack;

            if (parentEvent != null && m_eventToContext.TryGetValue(parentEvent, out parentStack))
            {
                item.parent = parentStack.Peek();
            }

            if (!m_eventToContext.TryGetValue(contextEvent, out contextStack))
            {
                contextStack = new Stack<ScriptContext>(1);
                m_eventToContext.Add(contextEvent, contextStack);
            }
        }

        contextStack.Push(item);
    }
}
