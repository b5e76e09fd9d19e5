/*
 * Returns value unchanged when it is null, blank or within length; otherwise returns
 * Substring(startIndex, length), so "abcdef" with 0 and 4 gives "abcd".
 */
namespace Agenda.Modelo
{
    public static class StringExtension
    {
        public static string SubstringOutOfBound(this string value, int startIndex, int length)
        {
            if (!string.IsNullOrWhiteSpace(value) && value.Length > length)
            {
                value = value.Substring(startIndex, length);
            }
            return value;
        }
    }
}
