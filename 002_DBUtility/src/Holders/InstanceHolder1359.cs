using System.Collections.Generic;

namespace Holders
{
    public static class InstanceHolder1359
    {
        public static List<object> Create() => new List<object>();
    }
}
