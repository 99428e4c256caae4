/*
 * Shop entry identified only by a string key. The parameterless constructor leaves the key null
 * until it is assigned.
 */
namespace com.pelnerix.omg.data
{
[EditionName("BackofficeShopEntry")]
public class BackofficeShopEntry : AbstractShopEntry
{
    public BackofficeShopEntry()
    {
    }

    public BackofficeShopEntry(
        string key)
    {
        m_key = key;
    }

    public string Key
    {
        get
        {
            return m_key;
        }
        set
        {
            m_key = value;
        }
    }



    private string m_key;
}
}
