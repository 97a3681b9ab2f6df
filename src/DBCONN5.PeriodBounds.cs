using System;

namespace selvalin
{
    public partial class DBCONN5
    {
        /// <summary>
        /// Moves a date to the first moment of its period: "day" is 00:00:00 of the same day,
        /// "month" the 1st of the month, "quater" the 1st of January, April, July or October,
        /// "half" the 1st of January or July and "year" the 1st of January. Any other type is
        /// treated as "day". The period loops call it with the months they step by, so the day is
        /// always 1 before AddMonths is applied.
        /// </summary>
        private DateTime make_start(DateTime date, string type)
        {
            date = c_start_time(date);
            if (type == "month" || type == "quater" || type == "half" || type == "year")
            {
                date = date.AddDays(-(date.Day - 1));
                if (type == "quater") date = date.AddMonths(-((date.Month - 1) % 3));
                else if (type == "half") date = date.AddMonths(-((date.Month - 1) % 6));
                else if (type == "year") date = date.AddMonths(-(date.Month - 1));
            }
            return date;
        }

        /// <summary>
        /// Moves a date to the last second (23:59:59) of its period, with the same types as
        /// make_start: the last day of the month, quarter, half or year. For example 2024-05-14
        /// gives 2024-05-31 for "month", 2024-06-30 for "quater" and "half", and 2024-12-31 for
        /// "year".
        /// </summary>
        private DateTime make_end(DateTime date, string type)
        {
            date = c_end_time(date);
            if (type == "month" || type == "quater" || type == "half" || type == "year")
            {
                date = date.AddDays(-(date.Day - 1));
                if (type == "quater") date = date.AddMonths(2 - (date.Month - 1) % 3);
                else if (type == "half") date = date.AddMonths(5 - (date.Month - 1) % 6);
                else if (type == "year") date = c_end_month(date);
                date = c_end_day(date);
            }
            return date;
        }
    }
}
