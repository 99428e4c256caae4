/*
 * Context holding a target object and a source object for an event. isoObject returns the target
 * and sourceIsoObject returns the source.
 */
using Pelnerix.OMG.Games.Data.Events;

public class ScriptContextDamage : ScriptContext, IScriptContextWithIsoObject, IScriptContextWithSourceIsoObject
{
    protected readonly IsoObject m_isoObject;
    protected readonly IsoObject m_source;

    public ScriptContextDamage(GameEvent pTrigger, IsoObject pTarget, IsoObject pSource)
        : base(pTrigger)
    {
        m_isoObject = pTarget;
        m_source = pSource;
    }

	 public ScriptContextDamage(ScriptContextDamage other) : base(other)
	{
		 this.m_isoObject = other.m_isoObject;
		 this.m_source = other.m_source;
	}

    public IsoObject isoObject
    {
        get
        {
            return m_isoObject;
        }
    }

    public IsoObject sourceIsoObject
    {
        get
        {
            return m_source;
        }
    }

    public UnityEngine.MonoBehaviour target
    {
        get
        {
            // This class implements IScriptContextWithIsoObject, so the test holds and the target
            // object is returned, never the source.
            return this is IScriptContextWithIsoObject ? m_isoObject : m_source;
        }
    }
}
