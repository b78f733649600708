using System.Data;

namespace Holders
{
    public static class SingletonHolder1132
    {
        public static DataTable Copy(DataTable table) => table.Copy();
    }
}
