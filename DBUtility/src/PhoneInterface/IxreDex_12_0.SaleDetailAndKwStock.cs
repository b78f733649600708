using System;
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 12.0版
    /// </summary>
    public partial class IxreDex_12_0: BasePhoneInterface
    {

        /// <summary>
        /// 获取单据明细
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable GetSaleDetailReport(GetSaleDetailReportRootObject m)
        {
            string strParameter = string.Empty, tableWhere = string.Empty, titleName = string.Empty , columnName = string.Empty , tableCol = string.Empty;
            string k = GetMasterType(m.KtypeID);
            switch (k)
            {
                case "22588":
                    tableWhere = "kjcktr";
                    break;
                case "114708":
                    tableWhere = "caigouin";
                    break;
                case "114722":
                    tableWhere = "feedin";
                    break;
                case "24680":
                    tableWhere = "caigoutuihuo";
                    break;
                case "114747":
                    tableWhere = "jinhuo";
                    break;
                case "24444":
                    tableWhere = "saleout";
                    break;
                default:
                    tableWhere = "xiaoshouqd";
                    break;
            }
            columnName = GetReportColumnHeader(m.ReportID, m.FieldID);
            tableCol = GetReportColumName(tableWhere, null);
            strParameter = $"'mt.SumQty','{columnName}','{tableCol}','{EscapeSql(m.SNo)}',{GetPTypeList(ReportSchemaDao_12_0.GetReportSchemaMasterType(m.USNo))},'{GetStypeID(m.STypeID)}','{GetSaleDetailInitWhereSql(m)}'";
            var dt = ExecSql($" EXEC {QuoteIdentifier(m.db)}.[dbo].usp_SaleDetailReport {strParameter}");
            return dt;
        }

        /// <summary>
        /// 库位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KNum"></param>
        /// <param name="LoginID"></param>
        /// <param name="KWTypeID"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="SumQty"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public DataTable GetKwStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string KWTypeID, string IsMoveBill, ref int count, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            return new DataTable();
        }

#if false // repeat of EscapeSql in IxreDex_12_0.DaySaleStats.cs
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
#endif

        private static string QuoteIdentifier(string value)
        {
            return "[" + (value ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
