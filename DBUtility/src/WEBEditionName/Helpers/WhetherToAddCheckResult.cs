using System.Data;

namespace DBUtility.Old_Query
{
    /// <summary>The restore (revolution) states IxreDex_12_0's carload map reads.</summary>
    internal static class WhetherToAddCheckResult
    {
        /// <summary>The rows of the restore kind on the connection; the query is not in this repository.</summary>
        public static DataTable SelectRevoltuionStatus(string connection, int kind)
        {
            throw DBUtility.NotInRepository.Rule("Old_Query.WhetherToAddCheckResult.SelectRevoltuionStatus");
        }
    }
}
