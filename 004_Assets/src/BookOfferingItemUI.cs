/*
 * Shows a book offering in the collection grid: unless the offering is locked, it loads an image
 * from the book offerings bundle, named after the offering's asset id.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class BookOfferingItemUI : OfferingItemUI<BookOfferingDetailsData>
{
  public override i18nTextKey ObtentionTextKey { get { return i18nTextKey.UI_OFFERING_BOOK_OBTAIN_ON; } }

  protected override IEnumerator ApplyDetails(BookOfferingDetailsData data, OfferingStatus status)
  {
    // Locked offerings get no image.
    if (status == OfferingStatus.Locked) yield break;

    // The path joins the book art folder, the asset id as text and the .png extension.
    string assetName = ("Assets/Art/Offerings/Book/book_" + Offering.Asset.Id + ".png");
    LoadImage("offerings/book", assetName);
  }
}
