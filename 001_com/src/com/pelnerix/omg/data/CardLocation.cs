/*
 * Eight locations numbered 0–7: Nowhere is 0 and the default, own hand, pile and graveyard are
 * 1–3, and the opponent's are 4–6 in the same order, so opponent equals own plus three.
 */
namespace com.pelnerix.omg.data
{
    public enum CardLocation
    {
        [EditionName("Nowhere")]
        Nowhere = 0,

        [EditionName("OwnHand")]
        OwnHand = 1,

        [EditionName("OwnPile")]
        OwnPile = 2,

        [EditionName("OwnGraveyard")]
        OwnGraveyard = 3,

        [EditionName("OpponentHand")]
        OpponentHand = 4,

        [EditionName("OpponentPile")]
        OpponentPile = 5,

        [EditionName("OpponentGraveyard")]
        OpponentGraveyard = 6,

        [EditionName("Playground")]
        Playground = 7
    }
}
