using System.Data;

namespace Singletons
{
    public static class Sentinel1252
    {
        public static int Call(DataRowCollection rows) => rows.Count;
    }
}
