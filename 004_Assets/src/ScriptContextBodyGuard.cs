/*
 * Context pairing a guard object with the object it protects. The guard is exposed as the primary
 * iso object and the protected one as the secondary.
 */
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;

public class ScriptContextBodyGuard : ScriptContext, IScriptContextWithIsoObject, IScriptContextWithSecondaryIsoObject
{
    protected readonly IsoObject m_guard;
    protected readonly IsoObject m_protected;

    public ScriptContextBodyGuard(GameEvent pTrigger, IsoObject pGuard, IsoObject pProtected)
        : base(pTrigger)
    {
        m_guard = pGuard;
        m_protected = pProtected;
    }

	public ScriptContextBodyGuard(ScriptContextBodyGuard other) : base(other)
	{
		 this.m_guard = other.m_guard;
		 this.m_protected = other.m_protected;
	}

    public IsoObject isoObject
    {
        get
        {
            return m_guard;
        }
    }

    public IsoObject secondaryIsoObject
    {
        get
        {
            return m_protected;
        }
    }

    public UnityEngine.MonoBehaviour target
    {
        get
        {
            // This class implements IScriptContextWithIsoObject, so the test holds and the guard
            // is returned.
            return this is IScriptContextWithIsoObject ? m_guard : m_protected;
        }
    }
}
