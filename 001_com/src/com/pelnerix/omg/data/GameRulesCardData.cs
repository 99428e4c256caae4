/*
 * Card data with no fields of its own; its CardType is fixed to CardType.GameRules.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("GameRulesCard")]
    public class GameRulesCardData : CardData
    {
        public override CardType CardType
        {
            get
            {
                return CardType.GameRules;
            }
        }

        public GameRulesCardData()
        {
        }
    }
}
