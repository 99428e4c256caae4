using System;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;

/// <summary>
/// Groups of text keys found by their names: the waiting tips (UI_TIPS_*) and each god's versus
/// texts (UI_BG_&lt;GOD&gt;_*).
/// </summary>
public static class LanguageConstants
{
    public static i18nTextKey[] getTipsKeys()
    {
        return KeysStartingWith("UI_TIPS_");
    }

    public static i18nTextKey[] getBackgroundKeys(God god)
    {
        return KeysStartingWith("UI_BG_" + god.ToString().ToUpperInvariant() + "_");
    }

    private static i18nTextKey[] KeysStartingWith(string prefix)
    {
        return Enum.GetValues(typeof(i18nTextKey))
                   .Cast<i18nTextKey>()
                   .Where(key => key.ToString().StartsWith(prefix, StringComparison.Ordinal))
                   .Distinct()
                   .ToArray();
    }
}
