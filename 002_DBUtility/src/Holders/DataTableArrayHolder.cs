using System.Data;

namespace Holders
{
    public static class DataTableArrayHolder
    {
            public static DataTable[] Tables { get; set; }

}
}
