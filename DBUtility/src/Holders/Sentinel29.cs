using System.Collections.Generic;

namespace Holders
{
    public static class Sentinel29
    {
        public static int Invoke<T>(List<T> list) => list.Count;
    }
}
