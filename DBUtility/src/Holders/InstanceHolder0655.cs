using System.Collections.Generic;

namespace Holders
{
    public static class InstanceHolder0655
    {
        public static List<string>.Enumerator GetEnumerator(List<string> list) => list.GetEnumerator();
    }
}
