using System.Collections.Generic;

namespace Holders
{
    public static class SingletonHolder1476
    {
        public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }
}
