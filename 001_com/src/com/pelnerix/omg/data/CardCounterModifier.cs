/*
 * Abstract base of the card-counter modifiers, with no state of its own.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("CardCounterModifier")]
    public abstract class CardCounterModifier
    {
        public CardCounterModifier()
        {

        }
    }
}
