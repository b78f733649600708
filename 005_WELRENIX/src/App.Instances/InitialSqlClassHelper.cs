using WELRENIX;

namespace App.Instances
{
    /// <summary>The scripts an install data set holds for the base tables and the C/P bill views.</summary>
    public static class InitialSqlClassHelper
    {
        public static string GetSQLBaseTableScript(Initial_SQLTableInstallData data) => data.Part("SQLBaseTableScript");

        public static string GetSQLQueryCBillViewScript(Initial_SQLTableInstallData data) => data.Part("SQLQueryCBillViewScript");

        public static string GetSQLQueryPBillViewScript(Initial_SQLTableInstallData data) => data.Part("SQLQueryPBillViewScript");
    }
}
