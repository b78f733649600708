using System;

namespace EVTAVIA.Controllers
{
    /// <summary>Text conversions of the web app (DBUtility has classes of this name of its own).</summary>
    public static class StringHelper
    {
        public static string DateTimeToLongString(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string LongDateString(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>A number from any value; null, DBNull or text that is not a number give 0.</summary>
        public static long Obj2Long(object value)
        {
            long result;
            return value == null || value == DBNull.Value || !long.TryParse(value.ToString(), out result) ? 0 : result;
        }

        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
