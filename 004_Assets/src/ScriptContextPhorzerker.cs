/*
 * Context linking two board objects to one event. The first constructor object becomes isoObject
 * and the second becomes secondaryIsoObject.
 */
using Pelnerix.OMG.Games.Data.Events;

public class ScriptContextPhorzerker : ScriptContext, IScriptContextWithIsoObject, IScriptContextWithSecondaryIsoObject
{
    protected readonly IsoObject m_enutrof;
    protected readonly IsoObject m_phorrer;

    public ScriptContextPhorzerker(GameEvent pTrigger, IsoObject enutrof, IsoObject phorrer)
        : base(pTrigger)
    {
        m_enutrof = enutrof;
        m_phorrer = phorrer;
    }

	public ScriptContextPhorzerker(ScriptContextPhorzerker other) : base(other)
	{
		this.m_enutrof = other.m_enutrof;
		this.m_phorrer = other.m_phorrer;
	}

    public IsoObject isoObject
    {
        get
        {
            return m_enutrof;
        }
    }

    public IsoObject secondaryIsoObject
    {
        get
        {
            return m_phorrer;
        }
    }

    public UnityEngine.MonoBehaviour target
    {
        get
        {
            // This class implements IScriptContextWithIsoObject, so the test holds and target is
            // the primary object.
            return this is IScriptContextWithIsoObject ? m_enutrof : m_phorrer;
        }
    }
}
