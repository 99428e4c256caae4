/*
 * Base for tooltips over a fight object. Create highlights the object with the tooltip parameters
 * and shows a CardTooltip for a persistent effect attached when the tooltip was built. Release
 * removes the highlight and releases that card tooltip. Subclasses call the base first in both
 * methods.
 */
using UnityEngine;

/// <summary>
/// Tooltip for briefing fight objects - TradingCard (CardInstance, AoeController) and MapPosition (DofusView)
/// </summary>
public abstract class FightObjectTooltip : ITooltip
{
    protected readonly FightObject m_fightObject;
    protected readonly FightObjectTooltipParameters m_parameters;
	protected readonly CardTooltip m_persistentFxTooltip;

    public FightObjectTooltip(FightObject controller, FightObjectTooltipParameters parameters, CardTooltipParameters cardTooltipParameters)
    {
        m_fightObject = controller;
        m_parameters = parameters;
		// The attached effect is read once here, so an effect attached later gets no card tooltip.
		if(controller.AttachedPersistentFx != null)
		{
            // The fight object is passed separately so the effect's card is placed by the object's
            // ownership.
            m_persistentFxTooltip = new CardTooltip(cardTooltipParameters, controller.AttachedPersistentFx, m_fightObject);
        }
    }

    public virtual void Create()
    {
        m_fightObject.Highlight(true, m_parameters);
		if(m_persistentFxTooltip != null)
		{
			m_persistentFxTooltip.Create();
		}
    }

    public virtual void Release()
    {
        if (m_fightObject != null)
        {
            m_fightObject.Highlight(false, m_parameters);
        }
		if(m_persistentFxTooltip != null)
		{
			m_persistentFxTooltip.Release();
		}
    }
}
