using Pelnerix.Framework.i18n;

namespace Assets.Code.Core.Extensions
{
    public static class TimeExtensions
    {
        private const long Minute = 60;
        private const long Hour = 60 * Minute;
        private const long Day = 24 * Hour;

        /// <summary>
        /// A number of seconds as the remaining time in its largest whole unit ("3 days left");
        /// the short texts come 4 keys after the long ones.
        /// </summary>
        public static string RemainingTime(this long seconds, bool shortText = false)
        {
            i18nTextKey key;
            long amount;
            if (seconds >= Day)
            {
                key = i18nTextKey.REMAINING_DAYS_LEFT;
                amount = seconds / Day;
            }
            else if (seconds >= Hour)
            {
                key = i18nTextKey.REMAINING_HOURS_LEFT;
                amount = seconds / Hour;
            }
            else if (seconds >= Minute)
            {
                key = i18nTextKey.REMAINING_MINUTES_LEFT;
                amount = seconds / Minute;
            }
            else
            {
                key = i18nTextKey.REMAINING_SECONDS_LEFT;
                amount = seconds;
            }
            if (shortText)
            {
                key += 4;
            }
            return GameSingleton.GetText(key, amount);
        }
    }
}
