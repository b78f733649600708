/*
 * Turns any value into text with Convert.ToString; null gives an empty string.
 */
namespace Singletons
{
    public static class ValueStringConverter
    {
        public static string Call(object value) => System.Convert.ToString(value);
    }
}
