using System.Collections;

namespace Holders
{
    public static class EnumeratorCurrentReader
    {
        public static object Current(IEnumerator enumerator) => enumerator.Current;

        public static object GetCurrent(IEnumerator enumerator) => enumerator.Current;

        public static object Invoke(IEnumerator enumerator) => enumerator.Current;
    }
}
