using System.Text;

namespace Holders
{
    public static class SingletonHolder95
    {
        public static void SetLength(StringBuilder sb, int length) => sb.Length = length;
    }
}
