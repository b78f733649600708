using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Where texts of the base class's address search; the rule is not in this repository.</summary>
    internal static class del_buffinfo
    {
        public static string StrConverToWhereLikes(params object[] args) { throw NotInRepository.Rule("del_buffinfo.StrConverToWhereLikes"); }
    }
}
