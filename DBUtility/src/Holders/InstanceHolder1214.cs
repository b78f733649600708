using System.Collections.Generic;

namespace Holders
{
    public static class InstanceHolder1214
    {
        public static void Add(List<object> list, object item) => list.Add(item);
    }
}
