using System.Data;

namespace Holders
{
    /// <summary>row[column] = value; Create builds the query's parameter object.</summary>
    public static class TypeSearchParameters
    {
        public static void Call(DataRow row, string column, object value) => row[column] = value;
        public static object Create(string parTypeId, string inputCode, int? ts) => new { ParTypeId = parTypeId, InputCode = inputCode, TS = ts };
    }
}
