using System.Collections;

namespace Holders
{
    public static class SingletonHolder0866
    {
        public static bool Invoke(IEnumerator e) => e.MoveNext();
        public static bool MoveNext(IEnumerator e) => e.MoveNext();
    }
}
