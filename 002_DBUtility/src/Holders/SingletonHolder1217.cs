using System.Collections.Generic;

namespace Holders
{
    public static class SingletonHolder1217
    {
        public static Dictionary<string, object> Create() => new Dictionary<string, object>();
    }
}
