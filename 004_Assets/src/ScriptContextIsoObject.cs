/*
 * Two contexts for a single board object. ScriptContextIsoObject exposes it as both isoObject and
 * target. ScriptContextIsoObjectMovement adds a destination cell offered as targetedCell, so
 * instructions written for target cells can read where the object moves.
 */
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

public class ScriptContextIsoObject : ScriptContext, IScriptContextWithIsoObject
{
    protected readonly IsoObject m_isoObject;

    public ScriptContextIsoObject(GameEvent pTrigger, IsoObject pTarget)
        : base(pTrigger)
    {
        m_isoObject = pTarget;
    }

	public ScriptContextIsoObject(ScriptContextIsoObject other) : base(other)
	{
		this.m_isoObject = other.m_isoObject;
	}

    public IsoObject isoObject
    {
        get
        {
            return m_isoObject;
        }
    }

    public UnityEngine.MonoBehaviour target
    {
        get
        {
            return m_isoObject;
        }
    }
}

public class ScriptContextIsoObjectMovement : ScriptContextIsoObject, IScriptContextWithTargetCell
{
    /// <summary>
    /// Private, unlike the other fields here, so any subclass reads it through targetedCell.
    /// </summary>
    private readonly Vector3 m_destinationCell;

    public ScriptContextIsoObjectMovement(GameEvent pTrigger, IsoObject pTarget, Vector3 pDestination)
        : base(pTrigger, pTarget)
    {
        m_destinationCell = pDestination;
    }

	public ScriptContextIsoObjectMovement(ScriptContextIsoObjectMovement other) : base(other)
	{
		m_destinationCell = other.m_destinationCell;
	}

    public Vector3 targetedCell
    {
        get
        {
            return m_destinationCell;
        }
    }
}
