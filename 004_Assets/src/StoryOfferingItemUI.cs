/*
 * Shows a story offering. When the tile is not locked, it copies the name into the revealed label
 * and loads the picture from the "offerings/story" bundle, using a path built from the offering's
 * asset id.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class StoryOfferingItemUI : OfferingItemUI<BackgroundOfferingDetailsData>
{
    public StoryOfferingItemUI() : base()
    {
        
    }

    public override i18nTextKey ObtentionTextKey
    {
        get { return i18nTextKey.UI_OFFERING_STORY_OBTAIN_ON; }
    }

    [SerializeField]
    private Text m_nameRevelead;

    protected override IEnumerator ApplyDetails(BackgroundOfferingDetailsData data, OfferingStatus status)
    {
        if (status == OfferingStatus.Locked)
        {
            yield break;
        }
        
        // OfferingName reads the locked view's name label, so that label must already hold the
        // name for the revealed label to get it.
        m_nameRevelead.text = OfferingName;
        string assetName = "Assets/Art/Offerings/Story/story_" + Offering.Asset.Id  + ".png";
        LoadImage("offerings/story", assetName);
    }
}
