using System.Data;

namespace Singletons
{
    public static class SingletonHolder088
    {
        public static void Call(DataRowCollection rows, DataRow row) => rows.Add(row);
    }
}
