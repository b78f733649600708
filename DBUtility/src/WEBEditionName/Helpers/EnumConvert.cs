using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Result kinds of dispatch bill types; the mapping is not in this repository.</summary>
    internal static class EnumConvert
    {
        public static DispatchBillTypeEnum.Kind ResultDestination(string dispatchBillType) { throw NotInRepository.Rule("EnumConvert.ResultDestination"); }
    }
}
