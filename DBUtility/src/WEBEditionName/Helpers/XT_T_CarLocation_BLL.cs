using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Car locations of ElvaRex_3's maps; their source is not in this repository.</summary>
    internal static class XT_T_CarLocation_BLL
    {
        public static DataTable GetCarLocation(ref int status) { return NotInRepository.Value<DataTable>("XT_T_CarLocation_BLL.GetCarLocation"); }
    }
}
