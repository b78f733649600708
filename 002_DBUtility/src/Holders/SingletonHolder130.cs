using System.Data;

namespace Holders
{
    public static class SingletonHolder130
    {
        public static DataRowCollection Count2(DataTable dt) => dt.Rows;

        public static DataRow Count2(DataTable dt, int index) => dt.Rows[index];
    }
}
