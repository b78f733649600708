using System.IO;

namespace Holders
{
    public static class InstanceHolder0084
    {
        public static long GetLength(MemoryStream stream) => stream.Length;
    }
}
