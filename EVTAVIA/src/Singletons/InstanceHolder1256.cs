using System.Data;

namespace Singletons
{
    public static class InstanceHolder1256
    {
        public static void Call(DataRow row, string column, string value) => row[column] = value;
    }
}
