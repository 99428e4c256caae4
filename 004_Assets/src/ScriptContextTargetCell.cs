/*
 * Context for an event aimed at a board cell, stored as a Vector3 with integer x and y views.
 */
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;

public class ScriptContextTargetCell : ScriptContext, IScriptContextWithTargetCell
{
    protected readonly Vector3 m_targetedCell;

    public ScriptContextTargetCell(GameEvent evt, Vector3 pTargetedCell)
        : base(evt)
    {
        m_targetedCell = pTargetedCell;
    }

	public ScriptContextTargetCell(ScriptContextTargetCell other) : base(other)
	{
		this.m_targetedCell = other.m_targetedCell;
	}

    public Vector3 targetedCell
    {
        get
        {
            return m_targetedCell;
        }
    }
    public int x
    {
        get
        {
            // The int cast truncates toward zero and ignores z: a cell of (3.7, -1.2, 5) gives x 3
            // and y -1.
            return (int)m_targetedCell.x;
        }
    }
    public int y
    {
        get
        {
            return (int)m_targetedCell.y;
        }
    }
}
