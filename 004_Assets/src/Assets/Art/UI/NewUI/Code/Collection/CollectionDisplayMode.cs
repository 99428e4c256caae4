/*
 * Two display modes for the card collection screen: plain collection browsing or deck building.
 */
namespace Assets.Art.UI.NewUI.Code.Collection
{
	 public enum CollectionDisplayMode
	 {
		 COLLECTION,
		 DECKBUILDING,
	 }
}
