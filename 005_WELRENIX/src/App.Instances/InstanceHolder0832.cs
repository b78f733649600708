using System;

namespace App.Instances
{
    public static class InstanceHolder0832
    {
        public static DateTime Invoke() => DateTime.Now;
    }
}
