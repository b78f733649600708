/*
 * Appends a two-argument format to a StringBuilder and returns that same builder for chaining.
 */
using System.Text;

namespace Holders
{
    public static class StringBuilderFormatAppender
    {
        public static StringBuilder AppendFormat(StringBuilder sb, string format, object arg0, object arg1) => sb.AppendFormat(format, arg0, arg1);

    }
}
