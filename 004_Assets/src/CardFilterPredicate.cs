/// <summary>
/// Filter delegate that returns true when the given trading card asset passes.
/// </summary>
public delegate bool CardFilterPredicate(TradingCardAsset card);
