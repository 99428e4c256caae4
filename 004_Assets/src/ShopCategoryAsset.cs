/*
 * Asset wrapping one shop category. Its serialized uint serves as the category id and names the
 * JSON file under shopCategories.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class ShopCategoryAsset : SerializableData<ShopCategory>
{
  [SerializeField]
  [NonEditable]
  private uint m_uuid;

  public ShopCategoryAsset()
  {
  }

  public override ShopCategory CreateNewData()
  {
    return new ShopCategory
    {
      Id = Id
    };
  }

  public override string GetFileName()
  {
    return "shopCategories/" + m_uuid + ".json";
  }

  public com.pelnerix.omg.data.ShopCategoryId Id
  {
    get { return (ShopCategoryId) m_uuid; }
  }
}
