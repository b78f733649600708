using DBUtility.WEBEditionName;

namespace Holders
{
    public static class ExecutionCounter
    {
        public static int Count(BaseWEBEditionName owner, string dbName) => owner.GetWorkDay(dbName);

        public static int GetDbType(BaseWEBEditionName owner, string dbName) => owner.GetWorkDay(dbName);
    }
}
