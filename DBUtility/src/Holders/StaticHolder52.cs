using System.Data;

namespace Holders
{
    /// <summary>row[column] = value.</summary>
    public static class StaticHolder52
    {
        public static void SetValue(DataRow row, string column, object value) => row[column] = value;

        public static void Set(DataRow row, string column, object value) => row[column] = value;

        public static void RecordError(DataRow row, string column, object value) => row[column] = value;

        public static void Invoke(DataRow row, string column, object value) => row[column] = value;
    }
}
