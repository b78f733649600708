using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class DataAccessor
    {
        public static DataTable Query(IxreDex_12_0 owner, string dbName, string bTypeId, string beginDate) => owner.GetBeforeData(dbName, bTypeId, beginDate);

        public static DataTable GetLayoutData(IxreDex_12_0 owner, string dbName, string bTypeId, string beginDate) => owner.GetBeforeData(dbName, bTypeId, beginDate);
    }
}
