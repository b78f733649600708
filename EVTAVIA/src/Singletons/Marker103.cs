using System.Data;

namespace Singletons
{
    public static class Marker103
    {
        public static object Call(DataRow row, string column) => row[column];
        public static object Execute(DataRow row, string column) => row[column];
    }
}
