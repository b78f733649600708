using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The web application's table and reply helpers that the KHT user queries use.</summary>
    internal static class EVTAVIA
    {
        internal static class DBUtility
        {
            internal static class JsonHelper
            {
                /// <summary>One <typeparamref name="T"/> per row, its properties filled from the columns of the same name.</summary>
                public static List<T> DataTableConverterList<T>(DataTable table)
                {
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(Newtonsoft.Json.JsonConvert.SerializeObject(table));
                }
            }

            internal static class EnumHelper
            {
                /// <summary>The reply codes yes and no (their numbers are not in this repository).</summary>
                internal static class ResponseCode
                {
                    public static int Y { get { return NotInRepository.Number("EVTAVIA.DBUtility.EnumHelper.ResponseCode.Y"); } }
                    public static int N { get { return NotInRepository.Number("EVTAVIA.DBUtility.EnumHelper.ResponseCode.N"); } }
                }
            }
        }
    }
}
