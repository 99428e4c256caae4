/*
 * Shows an Eliacube offering in the collection grid: unless it is locked, it loads the image named
 * after its asset id.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;

public class EliacubeOfferingItemUI : OfferingItemUI<EliacubeOfferingDetailsData>
{
  public override i18nTextKey ObtentionTextKey { get { return i18nTextKey.UI_OFFERING_ELIACUBE_OBTAIN_ON; } }

  protected override IEnumerator ApplyDetails(EliacubeOfferingDetailsData data, OfferingStatus status)
  {
    // Locked offerings get no image.
    if (status == OfferingStatus.Locked) yield break;

    string assetName = ("Assets/Art/Offerings/Eliacube/eliacube_" + Offering.Asset.Id + ".png");
    // The image is read from the puzzle bundle, so Eliacube art has to be packed there.
    LoadImage("offerings/puzzle", assetName);
  }
}
