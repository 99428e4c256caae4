/*
 * Quest status and quest kinds, with DescriptionAttribute notes. The notes on Daily and Once are
 * in French and mean daily and unique.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	public enum QuestStatus
	{
		[EditionName("Started")]
		Started = 0,
		
		[EditionName("Succeed")]
		Succeed = 1,
		
		[EditionName("Rewarded")]
		Rewarded = 2
	}

	public enum QuestType
	{
		[EditionName("Daily")]
		[Description("Quotidienne")]
		Daily      = 0,
		
		[EditionName("Once")]
		[Description("Unique")]
		Once       = 1,
		
		[EditionName("EveryDay")]
		[Description("get it everyday")]
		EveryDay = 2,
	}

	/// <summary>
	/// QuestTag has a single member, TUTO, at 0, so it is also the default.
	/// </summary>
	public enum QuestTag
	{
		[EditionName("TUTO")]
		[Description ("quete de tutoriel tutoriel")]
		TUTO       = 0
	}

}
