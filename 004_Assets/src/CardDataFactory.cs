/*
 * Maps a card type to a new data object of the matching subclass and sets its id. A type outside
 * the six handled cases throws NotSupportedException, so a new CardType also needs a case here.
 */
using System;
using com.pelnerix.omg.data;

public static class CardDataFactory
{
    public static CardData Create(CardDataId id, CardType type)
    {
        CardData cardData;
        switch (type)
        {
            case CardType.Spell:
                cardData = new SpellCardData();
                break;
            case CardType.Summon:
                cardData = new SummonCardData();
                break;
            case CardType.Aoe:
                cardData = new AoeCardData();
                break;
            case CardType.Dofus:
                cardData = new DofusCardData();
                break;
            case CardType.GameRules:
                cardData = new GameRulesCardData();
                break;
            case CardType.EffectTemplate:
                cardData = new EffectTemplateCardData();
                break;
            default:
                throw new NotSupportedException("Unsupported type=" + type);
        }
        // The id is set after the switch, so every subclass gets it the same way.
        cardData.Id = id;
        return cardData;
    }
}
