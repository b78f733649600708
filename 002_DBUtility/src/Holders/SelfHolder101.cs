using System;

namespace Holders
{
    /// <summary>Convert.ToBase64String(bytes), as the plain twin IxreDex_12_0.9 does with PictureList[j].</summary>
    public static class SelfHolder101
    {
        public static string GetTitleName(byte[] bytes) => Convert.ToBase64String(bytes);
        public static string Read(byte[] bytes) => Convert.ToBase64String(bytes);
        public static string GetField(byte[] bytes) => Convert.ToBase64String(bytes);
    }
}
