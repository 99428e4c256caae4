/*
 * Five options numbered 0 through 4, each with an EditionName equal to its member name; None is 0,
 * so an unset field reads as None.
 */
namespace com.pelnerix.omg.data
{
    public enum ActionWhenSummoningAtEnd
    {
        [EditionName("None")]
        None = 0,

        [EditionName("ReturnsToHand")]
        ReturnsToHand = 1,

        [EditionName("ShuffledInDeckThenDraw")]
        ShuffledInDeckThenDraw = 2,

        [EditionName("ShuffledInDeck")]
        ShuffledInDeck = 3,

        [EditionName("PutUnderTheDeck")]
        PutUnderTheDeck = 4
    }
}
