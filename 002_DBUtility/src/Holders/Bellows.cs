using System.Collections.Generic;

namespace Holders
{
    public static class Bellows
    {
        public static string Join(string separator, List<string> values) => string.Join(separator, values);
    }
}
