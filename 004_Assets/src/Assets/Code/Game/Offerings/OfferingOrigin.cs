namespace Assets.Code.Game.Offerings
{
    /// <summary>
    /// How an offering is obtained; an offering with no known origin has none.
    /// </summary>
    public abstract class OfferingOrigin
    {
    }

    /// <summary>
    /// The offering is a reward of a quest.
    /// </summary>
    public class OfferingOriginQuest : OfferingOrigin
    {
        public readonly Quest Quest;

        public OfferingOriginQuest(Quest quest)
        {
            Quest = quest;
        }
    }

    /// <summary>
    /// The offering is given when an evolutive card reaches a level.
    /// </summary>
    public class OfferingOriginEvolutiveCard : OfferingOrigin
    {
        public readonly EvolutiveCardAsset EvolutiveCard;
        public readonly int Level;

        public OfferingOriginEvolutiveCard(EvolutiveCardAsset evolutiveCard, int level)
        {
            EvolutiveCard = evolutiveCard;
            Level = level;
        }
    }
}
