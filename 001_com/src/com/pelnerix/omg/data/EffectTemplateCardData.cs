/*
 * Card data whose CardType is always EffectTemplate, regardless of any other field.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("EffectTemplateCard")]
    public class EffectTemplateCardData : CardData
    {
        public override CardType CardType
        {
            get
            {
                return CardType.EffectTemplate;
            }
        }
    }
}
