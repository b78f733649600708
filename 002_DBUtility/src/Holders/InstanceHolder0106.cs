using System.IO;

namespace Holders
{
    public static class InstanceHolder0106
    {
        public static BinaryReader Create(MemoryStream stream) => new BinaryReader(stream);
    }
}
