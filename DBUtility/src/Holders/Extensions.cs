using System.Collections.Generic;

namespace Holders
{
    public static class Extensions
    {
        public static IEnumerable<string> SplitExEnumerate(string value, char[] separators) => value.Split(separators);
    }
}
