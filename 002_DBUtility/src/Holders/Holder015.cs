using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Holder015
    {
        public static void Create(string dbName) => UpdateRalmevelCYDatabase.SqliteTrigger(dbName);
    }
}
