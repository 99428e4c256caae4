/*
 * Fills in a card-animation parameter from a card-moved event and its parent event: whether the
 * move animates, the animation suffix, and the target the card travels to. CreateContext tries its
 * cases in a fixed order and returns at the first that applies. The cases are: the parent plays
 * this very card; the move touches the playground and a summon holds the card; a loyalty AoE token
 * moves at turn end; an AoE is activated. GetCardTargetLocation converts a to-be-played event's
 * location into a god or cell target.
 */
using System;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;

public static class CardAnimationContextFactory
{
    public static void CreateContext(this CardAnimationParameter param, CardMovedEvent evt, GameEvent parent)
    {
        CardToBePlayedEvent tbp = parent as CardToBePlayedEvent;
        // Applies only when the parent event plays this same card. Its id is cast so it can be
        // compared with the card's instance id.
        if (tbp != null && (CardInstanceId) tbp.Card == param.Card.CardInstanceId)
        {
            bool unplayed = OmgMain.FightInfo.GetSide(evt.ConcernedFighter).IsMine();
            TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId) tbp.TradingCardId);
            bool isSpell = tradingCard != null && tradingCard.CardType == CardType.Spell;

            // Animates only non-spell cards played from the side that is not mine. A trading card
            // that cannot be found counts as not a spell.
            param.DoAnimation = !unplayed && !isSpell;
            param.AnimSuffix = tbp.TradingCardId.ToString();

            param.PlaygroundCardTargetLocation = GetCardTargetLocation(tbp);

            return;
        }

        // Reached only when the parent does not play this card. A playground move takes its suffix
        // and target from the summon holding this card instance, if there is one.
        if (param.Start == CardLocation.Playground || param.End == CardLocation.Playground)
        {
            SummonController summonController = OmgMain.Playground.Board.GetSummonWithCardInstanceId(param.Card.CardInstanceId);
            if (null != summonController)
            {
                param.AnimSuffix = summonController.CardInstance.TradingCard.Id.ToString();
                param.PlaygroundCardTargetLocation = summonController.GetCardTargetLocation();
                return;
            }
        }

        if (parent.EventType == GameEventData.Types.EventType.TURN_ENDED)
        {
            CardData card = param.Card.TradingCard.CardData;
            // Loyalty AoE tokens moved by a turn ending get no animation.
            if (card.IsToken && card.CardType == CardType.Aoe && ((AoeCardData) card).AoeType == AoeType.Loyalty)
            {
                param.DoAnimation = false;
                return;
            }
        }

        // When no AoE controller matches the activated object, the animation is turned off;
        // otherwise the card targets that AoE. If no case matches, the parameter keeps the values
        // it arrived with.
        if (parent.EventType == GameEventData.Types.EventType.A_O_E_ACTIVATED && param.Start == CardLocation.Playground)
        {
            param.AnimSuffix = "aoe";
            int fightObjectId = ((AOEActivatedEvent)parent).ConcernedFightObject;
            AoeController aoe = OmgMain.Playground.Board.GetFightObject(fightObjectId) as AoeController;
            if (null == aoe)
            {
                param.DoAnimation = false;
                return;
            }

            param.DoAnimation = true;
            param.PlaygroundCardTargetLocation = aoe.GetCardTargetLocation();
        }
    }

    public static Assets.Code.Game.Main.CardTargetLocationPlayable GetCardTargetLocation(
        CardToBePlayedEvent cardToBePlayedEvent)
    {
        switch (cardToBePlayedEvent.Location.LocType)
        {
        case Location.Types.LocationType.FIRST_PLAYER_GOD:
            // The first player's god is player 0's side, the second player's god player 1's.
            return new CardTargetGod(OmgMain.FightInfo.GetSide(0));
        case Location.Types.LocationType.SECOND_PLAYER_GOD:
            return new CardTargetGod(OmgMain.FightInfo.GetSide(1));
        case Location.Types.LocationType.CELL:
        {
            CellCoord cell = cardToBePlayedEvent.Location.Cell;
            return new CardTargetCell(new Coords(cell.X, cell.Y));
        }
        case Location.Types.LocationType.ROW:
        {
            // The column is the one BoardHelper gives for the fighter's side, chosen by whether
            // the fighter is the allied one.
            Fighter fighter = OmgMain.FightInfo.GetFighter(cardToBePlayedEvent.ConcernedFighter);
            int column = BoardHelper.GetInFrontOfDofusColumn(fighter == OmgMain.FightInfo.Allied);
            int row = cardToBePlayedEvent.Location.RowIndex;
            return new CardTargetCell(new Coords(column, row));
        }
        case Location.Types.LocationType.COLUMN:
        {
            // A column target always uses row 0 of that column.
            int row = 0;
            int column = cardToBePlayedEvent.Location.ColumnIndex;
            return new CardTargetCell(new Coords(column, row));
        }
        }

        // Any other location type throws, so each new location type needs its own case.
        throw new ArgumentOutOfRangeException();
    }
}
