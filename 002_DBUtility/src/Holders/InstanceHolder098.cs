using System.Text;

namespace Holders
{
    public static class InstanceHolder098
    {
        public static StringBuilder AppendFormat(StringBuilder sb, string format, string arg0) => sb.AppendFormat(format, arg0);
    }
}
