using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions of database values and results for the web editions.</summary>
    internal static class DataConvert
    {
        /// <summary>The text of a database value; "" for null and DBNull.</summary>
        public static string CDBNullToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>The table at that position of the result.</summary>
        public static DataTable DataSetToDataTable(DataSet set, int index)
        {
            return set.Tables[index];
        }

        /// <summary>Outer ids of organisation subjects; the mapping rule is not in this repository.</summary>
        public static string OrgDBIDToOutterID(string kind, string root, DataTable rows)
        {
            throw NotInRepository.Rule("DataConvert.OrgDBIDToOutterID");
        }
    }
}
