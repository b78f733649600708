using System.Data;

namespace Holders
{
    /// <summary>row[column] = value; Create builds the query's parameter object.</summary>
    public static class InstanceHolder1256
    {
        public static void Call(DataRow row, string column, object value) => row[column] = value;
        public static ParameterTriple<string, string, int?> Create(string parTypeId, string inputCode, int? ts) => new ParameterTriple<string, string, int?>(parTypeId, inputCode, ts);
    }
}
