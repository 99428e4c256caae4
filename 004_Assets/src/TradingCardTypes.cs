using com.pelnerix.omg.data;

/// <summary>
/// Card type names some callers compare a trading card's CardType with.
/// </summary>
public static class TradingCardTypes
{
	public const CardType Summon = CardType.Summon;
}

namespace com.pelnerix.omg.data
{
	/// <summary>
	/// Card type ids under their older names: a picto card is a summon card.
	/// </summary>
	public static class CardTypeId
	{
		public const CardType CARDTYPE_PICTO = CardType.Summon;
	}
}
