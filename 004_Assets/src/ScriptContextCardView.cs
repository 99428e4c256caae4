/*
 * Context around a single card view, which is also its target. The copy constructor keeps a
 * reference to the same view.
 */
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

public class ScriptContextCardView : ScriptContext, IScriptContextWithCardView
{
    protected readonly CardView m_cardView;

    public ScriptContextCardView(GameEvent pTrigger, CardView pCardView)
        : base(pTrigger)
    {
        m_cardView = pCardView;
    }

	public ScriptContextCardView(ScriptContextCardView other) : base(other)
	{
		this.m_cardView = other.m_cardView;
	}

    public CardView cardView
    {
        get
        {
            return m_cardView;
        }
    }

    /// <summary>
    /// The card view is what instructions reach through the MonoBehaviour target.
    /// </summary>
    public UnityEngine.MonoBehaviour target
    {
        get
        {
            return m_cardView;
        }
    }
}
