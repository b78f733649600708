using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Dispatch order types of IxreDex_12_0; their values are not in this repository.</summary>
    internal static class DBOrderType
    {
        internal static class Dispatch { public static string Value { get { return NotInRepository.Text("DBOrderType.Dispatch.Value"); } } }
    }
}
