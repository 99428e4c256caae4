/*
 * Works out whether one card's move between two locations is animated and which stored movement
 * plays it. The constructor sets the defaults: animate, first of a group, empty suffix.
 * CreateContext then changes DoAnimation, AnimSuffix and PlaygroundCardTargetLocation from the
 * move event and its parent event, and the first matching case returns. Compute has to run after
 * CreateContext, because it builds the lookup key from Start, End and the final AnimSuffix and
 * takes the movement from the shared OmgMain dictionary.
 */
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using UnityEngine;

public class CardAnimationParameter
{
  public CardView Card;
  public CardLocation Start;
  public CardLocation End;
  public string AnimSuffix;
  public bool DoAnimation;
  public bool CardIsFirstOfAGroup;
  public CardTargetLocation PlaygroundCardTargetLocation;
  private CardMovementIdentifier m_key;
  private CardAnimationMovement m_movement;

  public CardAnimationParameter(CardView card, CardLocation start, CardLocation end)
  {
    Card = card;
    Start = start;
    End = end;
    DoAnimation = true;
    CardIsFirstOfAGroup = true;
    AnimSuffix = string.Empty;
  }

  public CardMovementIdentifier Key { get { return m_key; } }

  public CardAnimationMovement Movement { get { return m_movement; } }

  /// <summary>
  /// The cases are checked in order: a play of this card, then a summon of this card on the board,
  /// then an appearing AoE, then an activated AoE, then a fusion; each of the first four returns
  /// once it applies.
  /// </summary>
  public void CreateContext(CardMovedEvent evt, GameEvent parent)
  {
    {
      var cardToBePlayedEvent = parent as CardToBePlayedEvent;
      if (cardToBePlayedEvent != null && cardToBePlayedEvent.Card == Card.CardInstanceId)
      {
        var isMine = OmgMain.FightInfo.GetSide(evt.ConcernedFighter).IsMine();
        var isSpectator = OmgMain.FightInfo.IsSpectator;
        // A play by the local player is not animated unless the viewer is a spectator, while an
        // opponent's play always is.
        DoAnimation = !isMine || isSpectator;
        AnimSuffix = cardToBePlayedEvent.TradingCardId.ToString();
        PlaygroundCardTargetLocation = GetCardTargetLocation(cardToBePlayedEvent);
        return;
      }
    }
    
    // Any move into or out of the playground that is not this card's play takes its suffix and
    // target from the summon on the board, if there is one.
    if (Start == CardLocation.Playground || End == CardLocation.Playground)
    {
      // try to find the play position of the card 
      var summon = OmgMain.Playground.Board.GetSummonWithCardInstanceId(Card.CardInstanceId);
      if (null != summon)
      {
        AnimSuffix = summon.CardInstance.TradingCard.Id.ToString();
        PlaygroundCardTargetLocation = summon.GetCardTargetLocation();
        return;
      }
    }
    
    if (parent.EventType == GameEventData.Types.EventType.NEW_A_O_E)
    {
      var cardInstance = Card.CardInstance;

      // Dont play animation of AoE appear
      if (cardInstance.HasTradingCard)
      {
        var cardData = cardInstance.TradingCard.CardData;
        // Only AoE cards of the appearing kind skip the animation, and only if the instance has a
        // trading card.
        if (cardData.CardType == CardType.Aoe && ((AoeCardData)cardData).AoeType == AoeType.Appearing )
        {
          DoAnimation = false;
          return;
        }
      }
    }

    if (parent.EventType == GameEventData.Types.EventType.A_O_E_ACTIVATED && Start == CardLocation.Playground)
    {
      AnimSuffix = "aoe";

      // In this case the parent must be an AOEActivatedEvent, because the cast has no type check.
      var aoeObjectInfo = (AOEActivatedEvent)parent;
      var concernedAoeFightObject = aoeObjectInfo.ConcernedFightObject;
      var aoe = OmgMain.Playground.Board.GetFightObject(concernedAoeFightObject) as AoeController;
      if (null != aoe)
      {
        // Got an AOE controller !
        DoAnimation = true;
        PlaygroundCardTargetLocation = aoe.GetCardTargetLocation();
      }
      else
      {
        DoAnimation = false;
      }
      
      return;
    }
    
    // Fusion is the last case and does not return, so its suffix and flag are the final values.
    if (parent.EventType == GameEventData.Types.EventType.CARD_FUSION)
    {
      AnimSuffix = "fusion";
      DoAnimation = true;
    }
  }

  public void Compute(CardMovedEvent evt = null)
  {
    // The suffix is part of the key, so a card-specific or "aoe" suffix picks a different movement
    // than the plain Start and End pair.
    m_key = new CardMovementIdentifier(Start, End, AnimSuffix);
    m_movement = OmgMain.CardMovementDictionnary.Get(m_key, false);

    if (null == m_movement)
    {
      // A missing movement warns only when an animation was wanted, and then turns it off so
      // callers skip it.
      if (DoAnimation)
      {
        Debug.LogWarning("[CardAnimationController] No card movement for " + m_key);
        DoAnimation = false;
      }
    }
    else
    {
      if (evt != null)
      {
        // With SequenceIdxLimit 2, events at sequence indices 0 and 1 count as first of a group
        // and index 2 does not; with no event the flag keeps its earlier value.
        CardIsFirstOfAGroup = evt.SequenceIdx < m_movement.SequenceIdxLimit;
      }
    }
  }

  private static CardTargetLocationPlayable GetCardTargetLocation(CardToBePlayedEvent cardToBePlayedEvent)
  {
    return CardAnimationContextFactory.GetCardTargetLocation(cardToBePlayedEvent);
  }
}
