using System.Collections.Generic;

namespace Holders
{
    public static class SingletonHolder0592
    {
        public static List<string> Create() => new List<string>();
    }
}
