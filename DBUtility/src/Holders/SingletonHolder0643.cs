using System.Collections.Generic;

namespace Holders
{
    public static class SingletonHolder0643
    {
        public static T GetItem<T>(IList<T> list, int index) => list[index];
    }
}
