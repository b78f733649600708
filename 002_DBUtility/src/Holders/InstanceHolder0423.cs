using System.Data;
using DBUtility.WEBEditionName;

namespace Holders
{
    public static class InstanceHolder0423
    {
        public static DataTable Read(BaseWEBEditionName owner, string type, string dbName) => owner.GetMaxBIllcode(type, dbName);
    }
}
