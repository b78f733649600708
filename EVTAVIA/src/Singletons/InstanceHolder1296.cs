using System;

namespace Singletons
{
    public static class InstanceHolder1296
    {
        public static string Invoke(ref DateTime time, string format) => time.ToString(format);
    }
}
