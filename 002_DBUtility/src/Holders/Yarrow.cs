using System.Collections.Generic;

namespace Holders
{
    public static class Yarrow
    {
        public static int Count(List<byte[]> list) => list.Count;

        public static int GetCount(List<byte[]> list) => list.Count;
    }
}
