/*
 * Two enums give fixed integers and editor names to leaderboard periods and to gods. Season and
 * God.None are both 0, which makes them the defaults of their types.
 */
namespace com.pelnerix.omg.data
{
	public enum LeaderboardTypes
	{
		[EditionName("Season")]
		Season 		= 0,
		
		[EditionName("Lifetime")]
		Lifetime 	= 1,
		
		[EditionName("PreviousSeason")]
		PreviousSeason 	= 2,
	}

	public enum God
	{
		[EditionName("None")]
		None      = 0,
		
		[EditionName("Iop")]
		Iop       = 1,
		
		[EditionName("Cra")]
		Cra       = 2,
		
		[EditionName("Eniripsa")]
		Eniripsa  = 3,
		
		[EditionName("Ecaflip")]
		Ecaflip   = 4,
		
		[EditionName("Enutrof")]
		Enutrof   = 5,
		
		[EditionName("Sram")]
		Sram      = 6,
		
		[EditionName("Xelor")]	
		Xelor     = 7,
		
		[EditionName("Sacrieur")]
		Sacrieur  = 8,
		
		/// <summary>
		/// God values jump from 8 to 10 and then to 17, so casting any other integer, such as 9,
		/// gives an unnamed God value.
		/// </summary>
		[EditionName("Sadida")]
		Sadida    = 10,

		[EditionName("Rushu")]
		Rushu = 17,
	}
}
