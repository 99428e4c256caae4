/*
 * Equality comparer for CustomisationType that compares and hashes by the enum's integer value.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;

public class CustomisationTypeComparer : IEqualityComparer<CustomisationType>
{
	public bool Equals(CustomisationType x, CustomisationType y)
	{
		return x == y;
	}

	public int GetHashCode(CustomisationType obj)
	{
		return (int)obj;
	}
}
