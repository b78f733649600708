using System;

namespace EVTAVIA.Controllers
{
    public static class ConvertHelper
    {
        /// <summary>The value as text; empty for null and DBNull.</summary>
        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
