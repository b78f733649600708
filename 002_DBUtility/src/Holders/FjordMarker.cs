using System.Collections.Generic;

namespace Holders
{
    public static class FjordMarker
    {
        public static List<string[]> Create() => new List<string[]>();
    }
}
