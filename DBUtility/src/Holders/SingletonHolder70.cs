using System.Collections.Generic;

namespace Holders
{
    public static class SingletonHolder70
    {
        public static void Add<T>(List<T> list, T item) => list.Add(item);
    }
}
