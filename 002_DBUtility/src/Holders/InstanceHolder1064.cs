using System.Text;

namespace Holders
{
    public static class InstanceHolder1064
    {
        public static StringBuilder Append(StringBuilder sb, string value) => sb.Append(value);

        public static StringBuilder AppendText(StringBuilder sb, string value) => sb.Append(value);

        public static StringBuilder Invoke(StringBuilder sb, string value) => sb.Append(value);
    }
}
