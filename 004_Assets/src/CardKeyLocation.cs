/// <summary>
/// Card positions; None is 0 and the default, while Nowhere is a separate value, 1.
/// </summary>
public enum CardKeyLocation
{
	None, Nowhere,
	OwnHand,
	OwnGraveyard, OwnPile, OwnShow,
	OpponentHand,
	OpponentGraveyard, OpponentPile, OpponentShow,
	Ref,
	Playground,
	ScreenCenter, ScreenCenterMobile,
	Tooltip_Mine, Tooltip_NotMine
}
