using System;

namespace Holders
{
    public static class SingletonHolder0932
    {
        public static string ToText(ref DateTime value) => value.ToString();
    }
}
