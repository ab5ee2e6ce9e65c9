// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): string conversions.
using System;

namespace VALNEVIK.KM.Lib.Core.Util
{
    public static class StringUtil
    {
        /// <summary>The whole number in the text, or 0 when it is not one (also callable as an extension).</summary>
        public static int ConvertToInt32_NoException(this string value)
        {
            int result;
            return (value != null && int.TryParse(value.Trim(), out result)) ? result : 0;
        }

        /// <summary>The key for the number in the text; text that is not a number gives the null key.</summary>
        public static BePrimaryKey ConvertToBePrimaryKey(string value)
        {
            return new BePrimaryKey(value);
        }

        /// <summary>Doubles single quotes so the value can stand inside a quoted filter or SQL literal.</summary>
        public static string SQL_Valid_QueryValueString(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
