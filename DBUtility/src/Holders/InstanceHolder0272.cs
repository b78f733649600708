using System.Collections.Generic;
using RALMEVEL.HashObject;

namespace Holders
{
    public static class InstanceHolder0272
    {
        public static List<HashObject> Create() => new List<HashObject>();
    }
}
