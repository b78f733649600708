using System.IO;

namespace Holders
{
    public static class InstanceHolder3
    {
        public static byte[] ReadBytes(BinaryReader reader, int count) => reader.ReadBytes(count);
    }
}
