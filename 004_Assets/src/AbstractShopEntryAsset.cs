/*
 * Base for shop-entry assets whose data type is T: one stored uint yields both the typed
 * shop-entry id and the JSON file path.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public abstract class AbstractShopEntryAsset<T> : SerializableData<T> where T : AbstractShopEntry
{
    [SerializeField]
    [NonEditable]
    private uint m_uuid;

    public override string GetFileName()
    {
        return "shopEntries/" + m_uuid + ".json";
    }

    public ShopEntryId Id
    {
        get { return (ShopEntryId) m_uuid; }
    }
}
