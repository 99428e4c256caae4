/*
 * Snapshot of a newly created area effect, built from its creation event. The base stores the card
 * id, the fight object, local ownership and the position, and the effect type is read from the
 * trading card's data.
 */
using Pelnerix.Framework.Helpers;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;

public class AoeSynchronizedState : FightObjectSynchronizedState
{
    /// <summary>
    /// Instance id of the card in card manager
    /// </summary>
    public int cardInstanceId;

    public AoeType type;

    public AoeSynchronizedState(NewAOEEvent evt) 
        : base(evt.TradingCardId, 
				evt.ConcernedFightObject, 
				OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine(), 
				evt.Where)
    {
        var asset = GameSingleton.Instance.GetTradingCard((TradingCardId)evt.TradingCardId);
        var cardData = (AoeCardData)asset.CardData;
        cardInstanceId = evt.CardInstanceId;
        type = cardData.AoeType;
    }
}
