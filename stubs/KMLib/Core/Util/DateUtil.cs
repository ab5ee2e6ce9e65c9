// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): date markers and helpers.
using System;

namespace VALNEVIK.KM.Lib.Core.Util
{
    public static class DateUtil
    {
        /// <summary>Marks "no date".</summary>
        public static readonly DateTime NULL_DATE = DateTime.MinValue;

        /// <summary>The range of SQL Server's datetime.</summary>
        public static readonly DateTime SQL_MIN_DATE = new DateTime(1753, 1, 1);
        public static readonly DateTime SQL_MAX_DATE = new DateTime(9999, 12, 31, 23, 59, 59, 997);

        /// <summary>The last moment of the date's day.</summary>
        public static DateTime MakeEndOfDate(DateTime date)
        {
            return date.Date.AddDays(1).AddMilliseconds(-1);
        }
    }
}
