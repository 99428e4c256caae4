/*
 * Shows a video offering. When the tile is not locked, it loads a preview image from the
 * "offerings/video" bundle, using a path built from the offering's asset id. A locked tile gets no
 * image.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class VideoOfferingItemUI : OfferingItemUI<VideoOfferingDetailsData>
{
    public VideoOfferingItemUI() : base()
    {
        
    }
    
    public override i18nTextKey ObtentionTextKey
    {
        get { return i18nTextKey.UI_OFFERING_VIDEO_OBTAIN_ON; }
    }

    protected override IEnumerator ApplyDetails(VideoOfferingDetailsData data, OfferingStatus status)
    {
        if (status == OfferingStatus.Locked)
        {
            yield break;
        }

        string assetName = "Assets/Art/Offerings/Video/video_" + Offering.Asset.Id  + ".png";
        LoadImage("offerings/video", assetName);
    }
}
