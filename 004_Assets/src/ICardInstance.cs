/*
 * Read-only view of a card instance: its id, type, trading card asset and a flag saying whether it
 * has one.
 */
using com.pelnerix.omg.data;

public interface ICardInstance
{
	CardInstanceId Id
	{
		get;
	}

	bool HasTradingCard
	{
		get;
	}

	TradingCardAsset TradingCard
	{
		get;
	}

	CardType CardType
	{
		get;
	}
}
