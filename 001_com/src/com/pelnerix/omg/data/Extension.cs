/*
 * Describes an extension by its id, the shop category it belongs to, a visibility flag and an
 * integer order. The parameterless constructor leaves the id and category at their defaults, with
 * visible false and order 0. The four-argument constructor and the setters store values as given,
 * without checks.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("Extension")]
	public class Extension
	{
		private ExtensionId m_id;
        [EditionClass("ShopCategorySelectorGUI")]
		private ShopCategoryId m_shopCategory;
		private bool m_visible;
		/// <summary>
		/// Any int is accepted, including negatives and duplicates across extensions.
		/// </summary>
		private int m_order;

		public Extension()
		{
		}

		public Extension(ExtensionId id, ShopCategoryId shopCategory, bool visible, int order)
		{
			this.m_id = id;
			this.m_shopCategory = shopCategory;
			this.m_visible = visible;
			this.m_order = order;
		}
		public ExtensionId Id
		{
			get
			{
				return this.m_id;
			}
			set
			{
				this.m_id = value;
			}
		}
		
		public ShopCategoryId ShopCategory
		{
			get
			{
				return this.m_shopCategory;
			}
			set
			{
				this.m_shopCategory = value;
			}
		}
		public bool Visible
		{
			get
			{
				return this.m_visible;
			}
			set
			{
				this.m_visible = value;
			}
		}
		public int Order
		{
			get
			{
				return this.m_order;
			}
			set
			{
				this.m_order = value;
			}
		}
	}
}
