using System.Collections.Generic;

namespace Holders
{
    public static class SentinelHolder85
    {
        public static void Add(List<string[]> list, string[] item) => list.Add(item);
    }
}
