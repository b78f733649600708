using System;

namespace EVTAVIA.Controllers
{
    public static class HelperClass
    {
        /// <summary>The value as text; empty for null and DBNull.</summary>
        public static string NullToDBNull(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
