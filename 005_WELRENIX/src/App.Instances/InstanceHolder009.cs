using System.Text;

namespace App.Instances
{
    public static class InstanceHolder009
    {
        public static StringBuilder Call(StringBuilder sb, string value) => sb.Append(value);
    }
}
