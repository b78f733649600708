using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Module names of the operation log (the product's texts are not in this repository: each holds its own name).</summary>
    internal static class StaticConst
    {
        public const string LOGMODULENAME_COMMPLAN = "LOGMODULENAME_COMMPLAN";
        public const string CERTIFICATETYPE_LODEPLAN = "CERTIFICATETYPE_LODEPLAN";
        public const string AppVer = "AppVer";
    }
}
