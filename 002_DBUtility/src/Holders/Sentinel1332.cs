using System.Data;
using System.Reflection;
using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>Calls IxreDex_12_0's private GetPageTables(dt, beginSize, pageSize).</summary>
    public static class Sentinel1332
    {
        public static DataTable Page(IxreDex_12_0 self, DataTable dt, int page, int pageSize) =>
            (DataTable)typeof(IxreDex_12_0).GetMethod("GetPageTables", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(self, new object[] { dt, page, pageSize });
    }
}
