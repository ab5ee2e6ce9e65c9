// Stand-in for the maker's common library (VALNEVIK.Common.ExtensionMethods): checks on strings.
using System.Text.RegularExpressions;

namespace VALNEVIK.Common.ExtensionMethods
{
    public static class StringExtensions
    {
        /// <summary>True for one address of the form name@domain.tld (no spaces, one @).</summary>
        public static bool IsValidEmail(this string value)
        {
            return !string.IsNullOrEmpty(value)
                && Regex.IsMatch(value.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
