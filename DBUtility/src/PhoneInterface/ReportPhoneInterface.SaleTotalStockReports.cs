/*
 * Runs stock and sales report queries for the phone client, using the connection string that
 * DbConnectionString gives for the named database. GetSaleTotalReport and IsAndits build a SQL
 * batch in a StringBuilder from quote-doubled inputs. GetStockAreaReport first consults several
 * lookups to choose a scroll-query template and a company filter, then runs a sum query and a list
 * query.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Model;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// v17.0单据及报表模块
    /// </summary>
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 获取销售综合查询报表
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable GetSaleTotalReport(GetStockARTotalReport m)
        {
            string sWhere = string.Empty;
            string[] whereArray = new string[5];
            whereArray[0] = "";
            // Null dates become empty, and each single quote is doubled, so a'b becomes a''b and
            // stays one SQL literal.
            whereArray[1] = (m.BeginDate ?? "").Replace("'", "''");
            whereArray[2] = "";
            whereArray[3] = (m.EndDate ?? "").Replace("'", "''");
            whereArray[4] = "";
            sWhere = string.Concat(whereArray);
            // The extra text from GetExSql is appended after the date range. The combined where
            // text is inserted three times below, so each part of the batch uses the same filter.
            sWhere = string.Concat(sWhere, GetExSql("", m.ExSql));

            DataTable dt = new DataTable();
            StringBuilder strCaption = new StringBuilder();
            strCaption.Append(" if   OBJECT_ID('tempdb..#_tempTable') is not null    drop table #_tempTable");
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append(string.Concat("", sWhere, ""));
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append(string.Concat("", sWhere));
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append("");
            strCaption.Append(string.Concat("", sWhere));
            strCaption.Append("");
            return DbHelperSQL.Query(DbConnectionString.CreateInstance().GetConnectionString(m.DbName), strCaption.ToString(), dt);
        }
        /// <summary>
        /// 获取库区库存报表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStockAreaReport(GetStockAreaReportRootObject m, ref string SumAuxUnitQty)
        {
            string strSql = string.Empty;
            string strWhere = "";
            string Sys_selectScroll = string.Empty;
            string companyid = string.Empty;
            string SelectType = "";

            // SKUID is used only when it has non-whitespace text, and null is treated as empty. In
            // SQL, REPLACE turns each [ into [[] so LIKE matches a bracket literally: A[1 becomes
            // the pattern %A[[]1%.
            if ((!string.IsNullOrWhiteSpace(m.SKUID ?? "") ? 1 : 0) == 1)
            {
                SelectType = " AND SKUID LIKE REPLACE('%" + m.SKUID.Replace("'", "''") + "%','[','[[]') ";
            }

            bool isAreaSubStockID = IsAreaSubStockID(m.DbName, m.STypeID);
            bool openAreaSelectID = openAreaSelectIDFun(m.DbName, m.STypeID);
            // The scroll template is loaded when area selection is on or the warehouse is not an
            // area sub-warehouse. Otherwise it stays empty.
            if (openAreaSelectID || !isAreaSubStockID)
            {
                Sys_selectScroll = GetSysSelectScroll(m.DbName, "", "", m.STypeID);
                // Under the Type check, with the company filter on and a non-empty company ID, the
                // scroll template is cleared and the where text is built from the company ID.
                if (m.Type == "")
                {
                    companyid = GetCompanyID(m.DbName, m.STypeID);
                    bool isCompanyFilter = IsCompanyFilter(m.DbName);
                    if (isCompanyFilter)
                    {
                        if (!string.IsNullOrEmpty(companyid))
                        {
                            Sys_selectScroll = "";
                            strWhere = string.Concat("", companyid.Replace("", ""), "");
                        }
                    }
                }
            }
            // GetExSql's result is written back to m.ExSql, so the caller's object changes. The
            // result is also appended to the where text.
            m.ExSql = GetExSql("", m.ExSql);
            strWhere = string.Concat(strWhere, m.ExSql);

            // The scroll template itself is the format string, and AreaID, the where text and the
            // SKU filter fill its placeholders {0}, {1} and {2}.
            strSql = string.Format(string.Concat("", Sys_selectScroll, ""), m.AreaID, strWhere, SelectType);
            string strList = string.Concat(strSql, "");
            string strSum = string.Concat(strSql, string.Format(""));
            // The sum query runs first, and SumAuxUnitQty keeps the caller's value when it returns
            // no rows. The list query then runs as a second round trip.
            DataTable dt = DbHelperSQL.Query(DbConnectionString.CreateInstance().GetConnectionString(m.DbName), strSum).Tables[0];
            if (dt.Rows.Count > 0)
            {
                SumAuxUnitQty = dt.Rows[0][""].ToString();
            }

            return DbHelperSQL.Query(DbConnectionString.CreateInstance().GetConnectionString(m.DbName), strList).Tables[0];
        }
        /// <summary>
        /// 获取库位库存报表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStockDetailReport(GetStockDetailReportRootObject m, ref string BeforeData)
        {
            return null;
        }
        public override string GetTimes(string DbName)
        {
            string times = Info(DbConnectionString.CreateInstance().GetConnectionString(DbName), "", 0);
            if (times.Length == 0)
            {
                return "";
            }
            return times;
        }
        /// <summary>
        /// 根据客户用品编码判断是否存在系统中
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            // BillNumberId and BillIndexType are null-guarded and quote-doubled before they go
            // into the SQL.
            StringBuilder strSql = new StringBuilder();
            string ProductTypeID = string.Empty;
            if (BillIndexType == "")
            {
                BillIndexType = "";
            }
            if (BillIndexType == "")
            {
                BillIndexType = "";
            }
            if (BillIndexType != "")
            {
                ProductTypeID = "";
            }
            strSql.Append("");
            strSql.Append("");
            strSql.Append(string.Concat("", (BillNumberId ?? "").Replace("'", "''"), "", (BillIndexType ?? "").Replace("'", "''"), ""));
            strSql.Append("");
            strSql.Append(string.Concat("", ProductTypeID, ""));
            strSql.Append("");
            strSql.Append("");
            return DbHelperSQL.Query(DbConnectionString.CreateInstance().GetConnectionString(DbName), strSql.ToString()).Tables[0];
        }
    }
}
