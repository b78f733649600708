using System.Data;

namespace Singletons
{
    public static class SingletonHolder0976
    {
        public static DataRow Call(DataRowCollection rows, int index) => rows[index];
    }
}
