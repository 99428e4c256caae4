/*
 * Numbers six text entries from 1 to 6 and four emotes from 7 to 10. Because numbering starts at
 * 1, the default value 0 is unnamed.
 */
namespace com.pelnerix.omg.data
{
	public enum FastChatEntry
	{

		[EditionName("TEXT_1")]
		TEXT_1   = 1,

		[EditionName("TEXT_2")]
		TEXT_2   = 2,

		[EditionName("TEXT_3")]
		TEXT_3   = 3,

		[EditionName("TEXT_4")]
		TEXT_4   = 4,

		[EditionName("TEXT_5")]
		TEXT_5   = 5,

		[EditionName("TEXT_6")]
		TEXT_6   = 6,

		[EditionName("EMOTE_1")]
		EMOTE_1  = 7,

		[EditionName("EMOTE_2")]
		EMOTE_2  = 8,

		[EditionName("EMOTE_3")]
		EMOTE_3  = 9,

		[EditionName("EMOTE_4")]
		EMOTE_4  = 10


	}
}
