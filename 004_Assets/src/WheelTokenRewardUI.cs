using System.Collections;
using Pelnerix.Framework.i18n;

/// <summary>
/// Writes the short and long wheel token texts for a quantity. The display shows the short one once
/// the returned enumerator is advanced.
/// </summary>
public class WheelTokenRewardUI : AbstractRewardUI
{
    public IEnumerator setInfo(int quantity, bool shortText = false)
    {
        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_WHEEL_TOKEN_TEXT_SHORT, quantity);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_WHEEL_TOKEN_TEXT, quantity);
        m_text.text = m_shortText;
        yield break;
    }
}
