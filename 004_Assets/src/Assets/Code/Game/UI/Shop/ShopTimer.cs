/*
 * Shows how much time the special offer has left, taken from the shop manager on the player
 * profile. Below three hours it uses an urgent style with red text, and once no time is left it
 * shows a localized limited-offer label. The display changes only when SetInfo is called.
 */
using System;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop
{
public class ShopTimer : MonoBehaviour
{
    public const int URGENT_TIME_NI_SECS = 10800; // 3 hours

    [SerializeField] private GameObject m_timerBaseBG;
    [SerializeField] private GameObject m_timerUrgentBG;
    [SerializeField] private Text m_remainingTime;
    [SerializeField] private bool m_shortText;

    public void SetInfo(Article article)
    {
        // Negative time is clamped to 0, then truncated to whole seconds, so 3599.7 becomes 3599
        // and -5 becomes 0.
        var seconds = (long)Math.Max(0.0, GetRemainingTime());
        var isAlmostOver = seconds < URGENT_TIME_NI_SECS;

        m_timerUrgentBG.SetActive(isAlmostOver);
        m_timerBaseBG.SetActive(!isAlmostOver);
        m_remainingTime.color = isAlmostOver ? Color.red : Color.white;

        m_remainingTime.text = seconds > 0
            ? seconds.RemainingTime(m_shortText)
            : GameSingleton.GetText(i18nTextKey.LIMITED_OFFER);
    }

    private double GetRemainingTime()
    {
        return OmgMain.PlayerProfile.HaapiShopManager.SpecialOfferRemainingTime;
    }
}
}
