/*
 * Shows a card-back reward by loading the back's sprite from the deck configuration into the image
 * and setting the short and long reward texts, with the short one displayed. As an iterator it
 * runs only when iterated and completes in one step.
 */
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CardBackRewardUI : AbstractRewardUI
{
    [SerializeField] protected Image m_cardBackImage;

    public IEnumerator setInfo(CardBackId backId, bool shortText = false)
    {
        CardBackAsset cardbackAsset = OmgMain.DeckConfiguration.GetCardBack(backId);

        m_cardBackImage.sprite = cardbackAsset.BackSprite;
        
        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_BACK_TEXT_SHORT);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_BACK_TEXT);

        m_text.text = m_shortText;

        yield break;
    }
}
