/*
 * Shows a treasure offering. When the tile is not locked, it writes the reward's text and loads
 * the reward sprite asynchronously. When the sprite arrives, the image pivot is set to match the
 * sprite's own pivot.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class TreasureOfferingItemUI : OfferingItemUI<TreasureOfferingDetailsData>
{
    public TreasureOfferingItemUI() : base()
    {
        
    }
    
    public override i18nTextKey ObtentionTextKey
    {
        get { return i18nTextKey.UI_OFFERING_TREASURE_OBTAIN_ON; }
    }

    [SerializeField]
    private Text m_rewardText;

    protected override IEnumerator ApplyDetails(TreasureOfferingDetailsData data, OfferingStatus status)
    {
        if (status == OfferingStatus.Locked)
        {
            yield break;
        }

        var rewardInfo = OfferingRewardInfo.GetRewardInfo(data.Reward);
        m_rewardText.text = rewardInfo.Text;
        rewardInfo.LoadSpriteAsync(this, sprite =>
        {
            Image.sprite = sprite;
            // Sprite.pivot is in pixels and RectTransform.pivot is normalized, so the pivot is
            // divided by the sprite's rect size. A pivot of (32,16) on a 64x64 sprite gives
            // (0.5,0.25).
            Image.rectTransform.pivot = sprite.pivot.DivBy(sprite.rect.size);
        });
    }
}
