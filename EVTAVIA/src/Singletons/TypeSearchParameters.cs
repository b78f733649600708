using System.Data;

namespace Singletons
{
    public static class TypeSearchParameters
    {
        public static void Call(DataRow row, string column, string value) => row[column] = value;
    }
}
