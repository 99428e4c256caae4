/*
 * Names six dofus kinds plus Fake, which is 0 and so the default of an unset DofusType.
 */
namespace com.pelnerix.omg.data
{
	public enum DofusType
	{
		[EditionName("Fake")]
        Fake        = 0,
		
		[EditionName("Ebony")]
        Ebony       = 1,

		[EditionName("Emerald")]
        Emerald     = 2,

		[EditionName("Ivory")]
        Ivory       = 3,

		[EditionName("Ochre")]
        Ochre       = 4,

		[EditionName("CardinalRed")]
        CardinalRed = 5,

		[EditionName("Turquoise")]
        Turquoise   = 6
     }
}
