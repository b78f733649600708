using System.Text;

namespace App.Instances
{
    public static class StringBuilderAppender
    {
        public static StringBuilder Call(StringBuilder sb, string value) => sb.Append(value);
    }
}
