using System;
using System.Data;
using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>
    /// The attendance-settings helper that IxreDex_12_0.WorkDays.cs calls. GetDatabaseSet is the edition's
    /// period setting (the same step in ElvaRex_3.WorkDays.cs GetWorkDay calls GetZHOUQI); Select's table
    /// is not in the repository, so it refuses.
    /// </summary>
    public static class ccexplain
    {
        public enum ccOperateDB
        {
            OperateDB
        }

        public static class OperationsSystem
        {
            public static string GetDatabaseSet(BaseWEBEditionName self, string dbName) => self.GetZHOUQI(dbName);

            public static DataSet Select(ccOperateDB db, string dbName, string where) =>
                throw new NotSupportedException("ccexplain.OperationsSystem.Select: the settings table it reads is not in this repository");
        }
    }
}
