using System.Text;

namespace Holders
{
    public static class SentinelHolder109
    {
        public static StringBuilder Append(StringBuilder sb, string value) => sb.Append(value);

        public static void Invoke(StringBuilder sb, string value) => sb.Append(value);
    }
}
