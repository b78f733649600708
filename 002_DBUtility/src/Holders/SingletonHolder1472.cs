using System;

namespace Holders
{
    public static class SingletonHolder1472
    {
        public static string GetPath(byte[] data) => Convert.ToBase64String(data);

        public static string Read(byte[] data) => Convert.ToBase64String(data);

        public static string GetValue(byte[] data) => Convert.ToBase64String(data);
    }
}
