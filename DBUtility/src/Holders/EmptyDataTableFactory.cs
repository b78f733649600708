using System.Data;

namespace Holders
{
    public static class EmptyDataTableFactory
    {
        public static DataTable Table => new DataTable();

        public static DataTable EmptyTypeList => new DataTable();
    }
}
