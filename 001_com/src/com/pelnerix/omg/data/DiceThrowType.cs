/*
 * Three kinds of random throw, each with a Description giving its value range. Numbering starts at
 * 1, so the default value 0 names no throw.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	public enum DiceThrowType
	{
		[EditionName("Die6")]
		[Description ("A die with 6 sides. Value: between 1 and 6 (included)")]
		Die6 = 1,

		[EditionName("Coin")]
		[Description ("A coin is flipped. Value: 1 or 2")]
		Coin = 2,

		[EditionName("Die4")]
		[Description ("A die with 4 sides. Value: between 1 and 4 (included)")]
		Die4 = 3

	}
}
