using Holders;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 是否审核过
        /// </summary>
        private bool IsAuditClick(string DbName, string OperatorId, string BillNumberId, string BillType)
        {
            /* 单据不能重复审核 */
            bool bl = false;
            string str = "";
            DataTable dt = new DataTable();
            string[] sb ={ StringResources.GetString(6066938),
                           EscapeSqlValue(OperatorId),
                           StringResources.GetString(6067284),
                           EscapeSqlValue(BillNumberId),
                           StringResources.GetString(6067522),
                           EscapeSqlValue(BillType),
                           StringResources.GetString(6067553),
                           EscapeSqlValue(OperatorId),
                           StringResources.GetString(6070209),
                           EscapeSqlValue(OperatorId),
                           StringResources.GetString(6070244),
                           DateTime.Now.ToString(StringResources.GetString(115449)),
                           StringResources.GetString(6070283),
                           EscapeSqlValue(BillNumberId),
                           StringResources.GetString(6067522),
                           EscapeSqlValue(BillType),
                           StringResources.GetString(6070477) };
            string str1 = string.Format(string.Concat(sb), new object[0]);

            if (BillType == StringResources.GetString(25036))
            {
                string[] sbRu ={ str1,
                                 StringResources.GetString(6070596),
                                 EscapeSqlValue(BillNumberId),
                                 StringResources.GetString(18350),
                                 EscapeSqlValue(BillType),
                                 StringResources.GetString(6070659),
                                 EscapeSqlValue(OperatorId),
                                 StringResources.GetString(6070674) };
                str1 = string.Concat(sbRu);
            }
            else if (BillType == StringResources.GetString(25043))
            {
                string[] sbOut ={ str1,
                                  StringResources.GetString(6070763),
                                  EscapeSqlValue(BillNumberId),
                                  StringResources.GetString(18350),
                                  EscapeSqlValue(BillType),
                                  StringResources.GetString(6070659),
                                  EscapeSqlValue(OperatorId),
                                  StringResources.GetString(6070674) };
                str1 = string.Concat(sbOut);
            }
            dt = BasePhoneInterface.DBQuery(DbName, str1);
            if (dt.Rows.Count > 0)
            {
                str = Convert.ToString(dt.Rows[0][StringResources.GetString(31187)]);
                bl = true;
            }
            return bl;
        }

#if false // repeat of EscapeSqlValue in ReportPhoneInterface.BTypeBusinessReports.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
