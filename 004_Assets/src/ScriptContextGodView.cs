/*
 * Context around a god view, which is also the target that instructions act on. The copy
 * constructor keeps the same god view.
 */
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

public class ScriptContextGodView : ScriptContext, IScriptContextWithGodView
{
    protected readonly GodViewBase m_godView;

    /// <summary>
    /// The trigger goes to the base class; the god view is the only state added here.
    /// </summary>
    public ScriptContextGodView(GameEvent pTrigger, GodViewBase pGodView)
        : base(pTrigger)
    {
        m_godView = pGodView;

    }

	public ScriptContextGodView(ScriptContextGodView other) : base(other)
	{
		this.m_godView = other.m_godView;
	}

    public GodViewBase godView
    {
        get
        {
            return m_godView;
        }
    }

    public UnityEngine.MonoBehaviour target
    {
        get
        {
            return m_godView;
        }
    }
}
