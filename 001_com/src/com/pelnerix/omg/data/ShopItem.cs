/*
 * Abstract base for shop items such as boosters, gods and wheel tokens.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("ShopItem")]
	public abstract class ShopItem
	{
		public ShopItem()
		{
		}
	}
}
