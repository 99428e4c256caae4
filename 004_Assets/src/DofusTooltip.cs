/*
 * Extends the fight-object tooltip for a Dofus view with a text bubble and, when the Dofus has a
 * protector, a bodyguard bubble. The constructor resolves the protector id to a SummonController;
 * if either lookup is empty no bodyguard tooltip is made. Create shows the text bubble only when
 * playground tooltips are enabled, but creates the bodyguard bubble whenever it exists. Release
 * undoes both under the same conditions.
 */
using com.pelnerix.omg.data;

using UnityEngine;

using Pelnerix.Framework.i18n;
using Pelnerix.Core;

public class DofusTooltip : FightObjectTooltip
{
    private readonly BodyGuardTooltip m_bodyGuardTooltip;
	private readonly DofusView m_dofus;

    public DofusTooltip(DofusView dofus, FightObjectTooltipParameters parameters, CardTooltipParameters cardTooltipParameters)
        : base(dofus, parameters, cardTooltipParameters)
    {
		m_dofus = dofus;
		Option<int> protector = dofus.FightObjectProtecting;
		if (protector.HasValue)
		{
			Option<SummonController> protectorSummon = OmgMain.GetFightObject<SummonController>(protector.Value);
			if (protectorSummon.HasValue)
			{
				// false places the bubble over the protecting summon, with the protector text.
				m_bodyGuardTooltip = new BodyGuardTooltip(protectorSummon.Value, dofus, false);
			}
		}
    }

    public override void Create()
    {
        base.Create();

        if (PlayerPreferences.PlaygroundTooltipsEnabled)
        {
            string message;
            // Message priority: the destroyed state first, then the tutorial texts, then the
            // regular mine or opponent text.
            if (m_dofus.IsDead)
            {
                message = m_dofus.Type == DofusType.Fake ? GameSingleton.GetText(i18nTextKey.DOFUS_DESTROYED_FAKE) : GameSingleton.GetText(i18nTextKey.DOFUS_DESTROYED);
            }
            else if (OmgMain.FightInfo.FightConfig.IsTuto)
            {
                message = m_dofus.IsMine ? GameSingleton.GetText(i18nTextKey.TUTO_DOFUS_MINE) : GameSingleton.GetText(i18nTextKey.TUTO_DOFUS_OPPONENT);
            }
            else
            {
                message = m_dofus.IsMine ? i18n.DisplayedText(m_dofus.Type) : GameSingleton.GetText(i18nTextKey.DOFUS_OPPONENT);
            }

            Vector3 position = m_dofus.transform.position;
            // On mobile UI an opponent's Dofus gets the bubble below its base position; every
            // other case raises it by the Dofus height and opens it on top.
            if (PlayerPreferences.UseMobileUI && !m_dofus.IsMine)
            {
                OmgMain.FrontGameUI.DisplayUITooltip(message, position, TooltipFactory.TooltipUISide.Bottom);
            }

            else
            {
                position.y += m_dofus.Height;
                OmgMain.FrontGameUI.DisplayUITooltip(message, position, TooltipFactory.TooltipUISide.Top);
            }
        }
        // The bodyguard bubble does not depend on the playground tooltip preference.
        if (m_bodyGuardTooltip != null)
        {
            m_bodyGuardTooltip.Create();
        }
    }

    public override void Release()
    {
        base.Release();
		if (PlayerPreferences.PlaygroundTooltipsEnabled)
        {
            OmgMain.FrontGameUI.HideUITooltip();
        }
        if(m_bodyGuardTooltip != null)
        {
            m_bodyGuardTooltip.Release();
        }
    }
}
