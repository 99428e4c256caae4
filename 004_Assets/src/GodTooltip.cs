using UnityEngine;

using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;

public class GodTooltip : ITooltip
{
    private GodView m_god;

    public GodTooltip(GodView god)
    {
        m_god = god;
    }

    public void Create()
    {
        if (PlayerPreferences.PlaygroundTooltipsEnabled)
        {
            bool man = GameSingleton.Instance.GetGodData(m_god.GodType).isMan;
            i18nTextKey key = GetTooltipKey(m_god.IsMine, man);
            string message = GameSingleton.GetText(key, i18n.DisplayedText(m_god.GodType));
            // Cross or CrossReverse is picked from the god's owner, so the bubble opens on the
            // matching side.
            TooltipFactory.TooltipUISide side = m_god.IsMine ? TooltipFactory.TooltipUISide.Cross : TooltipFactory.TooltipUISide.CrossReverse;
            Vector3 position = m_god.GetTooltipPosition();
            OmgMain.FrontGameUI.DisplayUITooltip(message, position, side);
        }
    }

    public void Release()
    {
        if (PlayerPreferences.PlaygroundTooltipsEnabled)
        {
            OmgMain.FrontGameUI.HideUITooltip();
        }
    }

    private i18nTextKey GetTooltipKey(bool mine, bool man)
    {
        if (mine)
            return man ? i18nTextKey.TOOLTIP_GOD_ALLIED_MAN : i18nTextKey.TOOLTIP_GOD_ALLIED_WOMAN;

        return man ? i18nTextKey.TOOLTIP_GOD_OPPONENT_MAN : i18nTextKey.TOOLTIP_GOD_OPPONENT_WOMAN;
    }
}
