using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Right kinds of ElvaRex_3 (not in this repository).</summary>
    internal static class DBPublicService
    {
        public const string 属性权限类型_供应商 = "属性权限类型_供应商";
        public static string GetDBName(BaseWEBEditionName edition, string DBName) { return NotInRepository.Text("DBPublicService.GetDBName"); }
    }
}
