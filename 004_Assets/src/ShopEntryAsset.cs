/*
 * Shop entry asset whose new data copies the inherited Id.
 */
using com.pelnerix.omg.data;

public class ShopEntryAsset : AbstractShopEntryAsset<ShopEntry>
{
  public ShopEntryAsset()
  {
  }

  public override ShopEntry CreateNewData()
  {
    return new ShopEntry {Id = Id};
  }
}
