using System.Collections.Generic;

namespace Holders
{
    public static class InstanceHolder0047
    {
        public static int Count(List<string> list) => list.Count;

        public static int Invoke(List<string> list) => list.Count;
    }
}
