using System;

namespace Singletons
{
    public static class InstanceHolder0972
    {
        public static DateTime Invoke(string value) => Convert.ToDateTime(value);
    }
}
