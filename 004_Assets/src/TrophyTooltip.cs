/// <summary>
/// Shows a bottom-side UI tooltip with the trophy's text and position on Create, and hides it on
/// Release. The tooltip preference is checked on each call, so both steps happen only while
/// playground tooltips are enabled.
/// </summary>
public class TrophyTooltip : ITooltip
{
    private TrophyView m_trophy;

    public TrophyTooltip(TrophyView trophy)
    {
        m_trophy = trophy;
    }

    public void Create()
    {
        if(PlayerPreferences.PlaygroundTooltipsEnabled)
            OmgMain.FrontGameUI.DisplayUITooltip(m_trophy.GetTooltipText(), m_trophy.GetTooltipPosition(), TooltipFactory.TooltipUISide.Bottom);
    }

    public void Release()
    {
        if (PlayerPreferences.PlaygroundTooltipsEnabled)
            OmgMain.FrontGameUI.HideUITooltip(0f);
    }
}
