using System.Collections.Generic;

namespace Holders
{
    public static class InstanceHolder1277
    {
        public static bool MoveNext(ref List<string>.Enumerator e) => e.MoveNext();
    }
}
