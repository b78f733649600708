using System.IO;

namespace Holders
{
    public static class MemoryStreamLengthReader
    {
        public static long GetLength(MemoryStream stream) => stream.Length;
    }
}
