/*
 * Extends the card-to-be-played context with a required target cell, exposed through
 * IScriptContextWithTargetCell. The secondary cell stays optional, and target still throws as in
 * the base class.
 */
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

public class ScriptContextCardToBePlayedOnCell : ScriptContextCardToBePlayed, IScriptContextWithTargetCell
{
    protected readonly Vector3 m_targetedCell;

    public ScriptContextCardToBePlayedOnCell(GameEvent evt, CardView pCardView, GodViewBase pGodView, Vector3 pTargetCell, Vector3? secondaryTargetCell)
        : base(evt, pCardView, pGodView, secondaryTargetCell)
    {
        m_targetedCell = pTargetCell;
    }

	public ScriptContextCardToBePlayedOnCell(ScriptContextCardToBePlayedOnCell other) : base(other)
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
}
