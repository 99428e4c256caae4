/// <summary>
/// Three shared UI asset kinds; GodSelection is 0 and the default.
/// </summary>
public enum GodCommonUIAssetType
{
	GodSelection,
	GodSelectionBlurred,
	DeckSelection
}
