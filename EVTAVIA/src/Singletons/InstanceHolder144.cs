using System.Data;
using DBUtility.WEBEditionName;

namespace Singletons
{
    /// <summary>A configuration table of the account set, read through its edition class.</summary>
    public static class InstanceHolder144
    {
        public static DataTable CreateDataTable(BaseWEBEditionName edition, string dbName, string configName) => edition.GetUserConfigurationByHtml(dbName, configName);
    }
}
