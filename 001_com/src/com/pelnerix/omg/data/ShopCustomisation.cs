/*
 * Shop item that refers to one customisation by CustomisationId. It is left at its default value
 * when built without arguments.
 */
namespace com.pelnerix.omg.data
{
[EditionName("ShopCustomisation")]
public class ShopCustomisation : ShopItem
{
    public ShopCustomisation()
    {
    }

    public ShopCustomisation(
        CustomisationId customisationId)
    {
        m_customisationId = customisationId;
    }

    public CustomisationId CustomisationId
    {
        get
        {
            return m_customisationId;
        }
        set
        {
            m_customisationId = value;
        }
    }



    [EditionClass("CustomisationSelectorGUI")]
    private CustomisationId m_customisationId;
}
}
