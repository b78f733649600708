using System.Data;

namespace Holders
{
    public static class DataRowHolder
    {
            public static DataRow CurrentRow { get; set; }

}
}
