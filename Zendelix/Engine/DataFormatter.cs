/*
 * Turns a past local time into a localized relative phrase. Each range picks a resource key, and
 * counted ranges substitute the whole number into the localized text.
 */
using System;
using Zendelix.Services;

namespace Zendelix.Engine
{
    public class DataFormatter
    {
        private readonly ILocalization _localization;

        public DataFormatter(ILocalization localization)
        {
            _localization = localization;
        }

        // "3 minutes ago", "yesterday", ... for a local time in the past.
        public string FromNow(DateTime date)
        {
            // The date is compared with DateTime.Now, so it must be a local time. A future date
            // gives a negative span, which falls under 5 seconds and yields "a_second_ago".
            var span = DateTime.Now - date;
            if (span.TotalSeconds < 5) return Text("a_second_ago");
            // Truncated, not rounded: a span of 42.9 seconds gives 42.
            if (span.TotalSeconds < 60) return Text("seconds_ago", (int)span.TotalSeconds);
            if (span.TotalMinutes < 2) return Text("a_minute_ago");
            if (span.TotalMinutes < 60) return Text("minutes_ago", (int)span.TotalMinutes);
            if (span.TotalHours < 2) return Text("an_hour_ago");
            if (span.TotalHours < 24) return Text("hours_ago", (int)span.TotalHours);
            if (span.TotalDays < 2) return Text("yesterday");
            if (span.TotalDays < 30) return Text("days_ago", (int)span.TotalDays);
            if (span.TotalDays < 60) return Text("a_month_ago");
            // Months are counted as 30-day blocks: 200 days gives 6. Under 60 days the
            // single-month phrase is used instead.
            if (span.TotalDays < 365) return Text("months_ago", (int)(span.TotalDays / 30));
            if (span.TotalDays < 730) return Text("a_year_ago");
            // Years are counted as 365-day blocks: 1000 days gives 2.
            return Text("years_ago", (int)(span.TotalDays / 365));
        }

        private string Text(string key, int count = 0)
        {
            // The count fills {0} in the localized text. Keys without a placeholder just ignore
            // the extra argument.
            return string.Format(_localization.GetString(key), count);
        }
    }
}
