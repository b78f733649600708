using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Import kinds of IxreDex_12_0's carload imports (values not in this repository: each holds its own name).</summary>
    internal static class ImportKeyValue
    {
        public const string HDCarJustAll = "HDCarJustAll";
        public const string LeaveCarJustAll = "LeaveCarJustAll";
        public const string MoveCarJustAll = "MoveCarJustAll";
    }
}
