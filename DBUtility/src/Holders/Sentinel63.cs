using System.Collections.Generic;

namespace Holders
{
    public static class Sentinel63
    {
        public static int GetLength<T>(IList<T> list) => list.Count;
    }
}
