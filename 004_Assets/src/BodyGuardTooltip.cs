/*
 * Shows a bubble over one side of a bodyguard pairing. When targetIsBodyGuard is true the bubble
 * sits over the protected object with the protected text; otherwise it sits over the bodyguard
 * with the protector text. Create instantiates the bubble under the front UI tooltip parent and
 * starts a coroutine on it that follows the target every frame. Release clears both references,
 * which ends that loop, then closes the bubble and destroys it once closing completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


using Pelnerix.Framework.i18n;

public class BodyGuardTooltip : ITooltip
{
	protected SummonController m_kevinCostner;
	protected BoardObject			m_whitneyHouston;
    protected bool					m_targetIsBodyGuard;
    protected TooltipUI				m_tooltip;
    protected Vector3				m_tooltipDelta;

    public BodyGuardTooltip(SummonController bodyGuardObject, BoardObject protectedObject, bool targetIsBodyGuard)
    {
        m_kevinCostner = bodyGuardObject;
        m_whitneyHouston = protectedObject;
        m_targetIsBodyGuard = targetIsBodyGuard;
    }
    

    public void Create()
    {
        BoardObject target;
        string text;
        if (m_targetIsBodyGuard)
        {
            target = m_whitneyHouston;
            text = GameSingleton.GetText(i18nTextKey.TOOLTIP_BODYGUARD_PROTECTED);
        }
        else
        {
            target = m_kevinCostner;
            text = GameSingleton.GetText(i18nTextKey.TOOLTIP_BODYGUARD_PROTECTOR);
        }

        Vector3 pos = target.position;
		// The offset from the target's position to its top bound is measured once and reused every
		// frame, so later changes to the target's bounds do not move the bubble.
		m_tooltipDelta = new Vector3(0, target.GetTopBoundPos().y - pos.y, 0);

		m_tooltip = GameObject.Instantiate(OmgMain.TooltipFactory.getTooltip(TooltipFactory.TooltipUISide.Top));
		m_tooltip.transform.SetParent(OmgMain.FrontGameUI.TooltipParent, false);
        Vector3 finalPos = pos + m_tooltipDelta;
        // Z is set to the tooltip parent's depth so the bubble stays in the UI plane whatever the
        // target's depth.
        m_tooltip.transform.position = finalPos.WithZ(OmgMain.FrontGameUI.TooltipParent.position.z);
		m_tooltip.setInfo(text);
		m_tooltip.Open();

		m_tooltip.StartCoroutine(Update());
    }

    protected IEnumerator Update()
    {
        // Runs until either reference is null; Release nulls both, so an outside Release stops
        // this loop on its next frame.
        while (null != m_kevinCostner && null != m_whitneyHouston)
        {
            BoardObject target = m_targetIsBodyGuard ? m_whitneyHouston : m_kevinCostner;
            m_tooltip.UpdatePosition(target.position + m_tooltipDelta);
            
            yield return null;
        }
        // After an outside Release this second call finds m_tooltip already null and only
        // re-clears the references.
        Release();
    }

    public void Release()
    {
        m_kevinCostner = null;
        m_whitneyHouston = null;
        if (null != m_tooltip)
        {
            // The game object is kept in a local because m_tooltip is cleared below, before the
            // close finishes and the handler runs.
            GameObject tempObject = m_tooltip.gameObject;
            m_tooltip.OnCloseComplete += delegate { GameObject.Destroy(tempObject); };
            m_tooltip.Close();
            m_tooltip = null;
        }
    }



    
}
