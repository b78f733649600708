/*
 * ToStr turns null and DBNull into an empty string and calls ToString() on anything else.
 */
using System;

namespace OMS.Comm
{
    public static class ToolsHelper
    {
        public static string ToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
