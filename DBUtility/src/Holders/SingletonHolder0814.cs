using System.Collections.Generic;

namespace Holders
{
    public static class SingletonHolder0814
    {
        public static T Invoke<T>(List<T> list, int index) => list[index];
    }
}
