using System.Collections.Generic;

namespace Holders
{
    public static class InstanceHolder069
    {
        public static void Add(List<string> list, string value) => list.Add(value);

        public static void Invoke(List<string> list, string value) => list.Add(value);
    }
}
