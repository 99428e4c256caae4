using System.Globalization;
using System.Text;

public static class StringUtility
{
    /// <summary>
    /// Whether text contains part, ignoring case and accents ("Éclair" contains "ecl").
    /// </summary>
    public static bool ContainsIgnoreCaseAndAccent(string text, string part)
    {
        if (text == null || part == null)
        {
            return false;
        }
        return CultureInfo.InvariantCulture.CompareInfo.IndexOf(text, part, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;
    }

    /// <summary>
    /// The number with its thousands separated by spaces: 1234567 gives "1 234 567".
    /// </summary>
    public static string ToStringWithSeparators(long value)
    {
        var format = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
        format.NumberGroupSeparator = " ";
        return value.ToString("#,0", format);
    }
}
