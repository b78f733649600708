/*
 * Reports whether a string is null or empty; a string of only white space counts as content.
 */
namespace ClassLibraryMD.String
{
    public static class Validator
    {
        public static bool StrIsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
