using System;

namespace Holders
{
    public static class SingletonHolder0533
    {
        public static int Pass(int value) => Convert.ToInt32(value);
    }
}
