using System;

namespace Singletons
{
    public static class Sentinel0724
    {
        public static DateTime Invoke() => DateTime.Now;
    }
}
