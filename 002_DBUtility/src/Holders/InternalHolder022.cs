using System;

namespace Holders
{
    public static class InternalHolder022
    {
        public static byte[] Decode(string base64) => Convert.FromBase64String(base64);
    }
}
