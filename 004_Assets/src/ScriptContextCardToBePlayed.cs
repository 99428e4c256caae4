/*
 * Context for a card about to be played. It holds the card view, the god view and an optional
 * secondary target cell, and it is the base of the on-cell variant.
 */
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;
using System;

public class ScriptContextCardToBePlayed : ScriptContext, IScriptContextWithCardView, IScriptContextWithGodView, IScriptContextWithSecondaryTargetCell
{
    protected readonly CardView m_cardView;
    protected readonly GodViewBase m_godView;
    /// <summary>
    /// Null when the play has no secondary cell.
    /// </summary>
    protected readonly Vector3? m_secondaryTargetedCell;


    public ScriptContextCardToBePlayed(GameEvent evt, CardView pCardView, GodViewBase pGodView, Vector3? secondaryTargetCell)
        : base(evt)
    {
        m_cardView = pCardView;
        m_godView = pGodView;
        m_secondaryTargetedCell = secondaryTargetCell;
    }

	public ScriptContextCardToBePlayed(ScriptContextCardToBePlayed other) : base(other)
	{
		this.m_cardView = other.m_cardView;
		this.m_godView = other.m_godView;
		this.m_secondaryTargetedCell = other.m_secondaryTargetedCell;
	}


    public CardView cardView
    {
        get
        {
            return m_cardView;
        }
    }

    public GodViewBase godView
    {
        get
        {
            return m_godView;
        }
    }

    public Vector3? secondaryTargetedCell
    {
        get
        {
            return m_secondaryTargetedCell;
        }
    }

    /// <summary>
    /// Reading target always throws, for this class and its subclass. Code handling these contexts
    /// must use cardView or godView instead.
    /// </summary>
    public UnityEngine.MonoBehaviour target
    {
        get
        {
            throw new Exception("Calling target on ScriptContextCardToBePlayed is illegal.");
        }
    }
}
