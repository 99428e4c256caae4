/// <summary>
/// Pairs a deck preset id with a flag that marks whether the deck is custom.
/// </summary>
public struct DeckIdentifier
{
	public readonly com.pelnerix.omg.data.DeckPresetId DeckId;

	public readonly bool IsCustom;

	public DeckIdentifier(com.pelnerix.omg.data.DeckPresetId id, bool custom)
	{
		DeckId = id;
		IsCustom = custom;
	}
}
