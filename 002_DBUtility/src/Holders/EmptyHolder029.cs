using DBUtility.PhoneInterface;

namespace Holders
{
    public static class EmptyHolder029
    {
        public static bool Check(BasePhoneInterface owner, string dbName, string tableName, string columns) => owner.isCollData(dbName, tableName, columns);
    }
}
