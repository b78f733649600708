using System.IO;

namespace Holders
{
    public static class StaticHolder17
    {
        public static MemoryStream Create(byte[] buffer) => new MemoryStream(buffer);
    }
}
