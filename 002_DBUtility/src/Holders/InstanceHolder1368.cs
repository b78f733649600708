using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1368
    {
        public static bool Create(DataTable dt, string tableName, string connectstr) => SQLiteFill.SQLiteDataFill(dt, tableName, connectstr);
    }
}
