/*
 * A shop category: an id plus its entries, which may be any AbstractShopEntry subclass such as
 * BackofficeShopEntry. Entries starts as an empty list, and the one-argument constructor sets only
 * the id.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
[EditionName("ShopCategory")]
public class ShopCategory
{
    public ShopCategory()
    {
    }

    public ShopCategory(
        ShopCategoryId id)
    {
        m_id = id;
    }

    public ShopCategoryId Id
    {
        get
        {
            return m_id;
        }
        set
        {
            m_id = value;
        }
    }

    public List<AbstractShopEntry> Entries
    {
        get
        {
            return m_entries;
        }
        set
        {
            m_entries = value;
        }
    }



    private ShopCategoryId m_id;
    private List<AbstractShopEntry> m_entries = new List<AbstractShopEntry>();
}
}
