using System.Collections.Generic;

namespace Holders
{
    public static class Sentinel101
    {
        public static string GetCurrent(ref List<string>.Enumerator e) => e.Current;
    }
}
