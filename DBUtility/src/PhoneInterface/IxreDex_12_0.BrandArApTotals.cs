/*
 * Reads ledger rows from YWYSAccount, joined to bill type and department names, and returns column
 * totals to the caller through ref strings. The two summary methods add an optional begin-date
 * condition, fill a shared SQL template and total four amount columns with SumColumn. The detail
 * method filters by the supplier field and reports the opening amount of the earliest row. The
 * remaining methods either format a stored command or return a table from FangCheng.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;
using System.Data.OleDb;
using Newtonsoft.Json;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 往来单位帐款明细
        /// </summary>
        public override DataTable GetBTypeBrandArApTotal(BTypeBrandYSArApSumTotal m, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex)
        {
            DataSet ds = new DataSet();
            string strTotal = string.Empty;
            string fl = string.Empty;
            string extendfl = string.Empty;

            string searchtype = "";
            // A begin date adds a condition, built by mySqlDbUtility.Where, to extendfl and is
            // also kept in searchtype. With no begin date both stay empty.
            if (!string.IsNullOrEmpty(m.BeginDate))
            {
                extendfl = mySqlDbUtility.Where(extendfl, "01/20/2000", m.BeginDate, ">=");
                searchtype = m.BeginDate;
            }

            // For the unit name 散户 the begin date kept in searchtype is cleared, while extendfl
            // keeps any condition built above. BTypeFilter is emptied on both branches.
            if (m.BTypeName == "散户")
            {
                m.BTypeFilter = "";
                searchtype = "";
            }
            else
            {
                m.BTypeFilter = "";
            }
            // Each amount is converted to decimal(38,2), which rounds it to two places before
            // SumColumn totals it. Rows come back with the oldest bill date first.
            string sql = @"
SELECT y.VchType,c.FullName,y.VchCode,y.BillDate,d.FullName,y.DeptID,y.Remark,y.BTypeID,
convert(decimal(38,2),y.AmtBefore) as AmtBefore,convert(decimal(38,2),y.AmtAdd) as AmtAdd,convert(decimal(38,2),y.AmtReduce) as AmtReduce,convert(decimal(38,2),y.AmtAfter) as AmtAfter
FROM YWYSAccount as y
LEFT JOIN GBBillType as c ON(c.ID=y.VchType)
LEFT JOIN GBDepartment as d ON(d.ID=y.DeptID)
where y.BTypeID={0} and y.DeptID={1} {2}{3}
order by y.BillDate asc";

            // By position, BTypeID, DepOrderBy, EndDate and extendfl are the first four arguments
            // after the template, lining up with its placeholders {0} to {3}.
            fl = mySqlDbUtility.GetString(sql, m.BTypeID, m.DepOrderBy, m.EndDate, extendfl, m.BeginDate, searchtype);
            ds = new DbUtilityFactory().GetDbUtility(m.DBName).GetDataSet(fl.ToString());

            // All four totals come from the same first result table, so they describe exactly the
            // rows that are returned.
            SumBeforeTotal = SumColumn(ds.Tables[0], "AmtBefore");
            SumAddTotal = SumColumn(ds.Tables[0], "AmtAdd");
            SumReduceTotal = SumColumn(ds.Tables[0], "AmtReduce");
            SumTotal = SumColumn(ds.Tables[0], "AmtAfter");
            return ds.Tables[0];
        }
        /// <summary>
        /// Uses the same template, arguments and totals as GetBTypeBrandArApTotal, so a change to
        /// one query must be repeated here to keep the two results alike.
        /// </summary>
        public override DataTable GetBTypeBrandYSArApTotal(BTypeBrandYSArApSumTotal m, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex)
        {
            DataSet ds = new DataSet();
            string strTotal = string.Empty;
            string fl = string.Empty;
            string extendfl = string.Empty;

            string searchtype = "";
            if (!string.IsNullOrEmpty(m.BeginDate))
            {
                extendfl = mySqlDbUtility.Where(extendfl, "01/20/2000", m.BeginDate, ">=");
                searchtype = m.BeginDate;
            }

            if (m.BTypeName == "散户")
            {
                m.BTypeFilter = "";
                searchtype = "";
            }
            else
            {
                m.BTypeFilter = "";
            }
            string sql = @"
SELECT y.VchType,c.FullName,y.VchCode,y.BillDate,d.FullName,y.DeptID,y.Remark,y.BTypeID,
convert(decimal(38,2),y.AmtBefore) as AmtBefore,convert(decimal(38,2),y.AmtAdd) as AmtAdd,convert(decimal(38,2),y.AmtReduce) as AmtReduce,convert(decimal(38,2),y.AmtAfter) as AmtAfter
FROM YWYSAccount as y
LEFT JOIN GBBillType as c ON(c.ID=y.VchType)
LEFT JOIN GBDepartment as d ON(d.ID=y.DeptID)
where y.BTypeID={0} and y.DeptID={1} {2}{3}
order by y.BillDate asc";

            fl = mySqlDbUtility.GetString(sql, m.BTypeID, m.DepOrderBy, m.EndDate, extendfl, m.BeginDate, searchtype);
            ds = new DbUtilityFactory().GetDbUtility(m.DBName).GetDataSet(fl.ToString());

            SumBeforeTotal = SumColumn(ds.Tables[0], "AmtBefore");
            SumAddTotal = SumColumn(ds.Tables[0], "AmtAdd");
            SumReduceTotal = SumColumn(ds.Tables[0], "AmtReduce");
            SumTotal = SumColumn(ds.Tables[0], "AmtAfter");
            return ds.Tables[0];
        }
        /// <summary>
        /// 往来单位帐款明细
        /// </summary>
        public override DataTable GetBTypeBrandYSArApTotalDetail(BTypeBrandYSArApTotalDetail m, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
        {
            DataSet ds = new DataSet();
            string strTotal = string.Empty;
            string fl = string.Empty;
            // A non-empty SupplierName becomes a BTypeID condition, inserted as written without
            // quotes.
            if (!string.IsNullOrEmpty(m.SupplierName))
            {
                fl = " and y.BTypeID=" + m.SupplierName + " ";
            }

            string strSql = 
@"
SELECT y.VchType,c.FullName,y.VchCode,y.BillDate,d.FullName,y.DeptID,y.Remark,y.BTypeID,
convert(decimal(38,2),y.AmtBefore) as AmtBefore,convert(decimal(38,2),y.AmtAdd) as AmtAdd,convert(decimal(38,2),y.AmtReduce) as AmtReduce,convert(decimal(38,2),y.AmtAfter) as AmtAfter
FROM YWYSAccount as y
LEFT JOIN GBBillType as c ON(c.ID=y.VchType)
LEFT JOIN GBDepartment as d ON(d.ID=y.DeptID)
order by y.BillDate asc";
            strTotal = mySqlDbUtility.GetString(strSql, m.BeginDate, m.EndDate, m.DepOrderBy, GetDepWhere("a.DeptID", ""), fl);
            ds = new DbUtilityFactory().GetDbUtility(m.DBName).GetDataSet(strTotal.ToString());

            // Rows are ordered by bill date ascending, so row 0 is the earliest entry and its
            // AmtBefore is taken. An empty result gives "0".
            if (ds.Tables[0].Rows.Count > 0)
            {
                beforeTotal = ds.Tables[0].Rows[0]["AmtBefore"].ToString();
            }
            else
            {
                beforeTotal = "0";
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Fills the stored BTypeBrandYSTotal command with the caller's department SQL and returns
        /// its first table.
        /// </summary>
        public override DataTable GetBTypeBrandYSTotal(BTypeBrandYSTotal m)
        {
            string strsql = mySqlDbUtility.GetString(SqlComStr.BTypeBrandYSTotal, m.DepIDSql);
            return new DbUtilityFactory().GetDbUtility(m.DBName).GetDataSet(strsql.ToString()).Tables[0];
        }
        /// <summary>
        /// SumQty and SumTotal are left as the caller passed them.
        /// </summary>
        public override DataTable GetStockCargoAreaReport(GetStockCargoAreaReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            return FangCheng.GetERP_Table();
        }

        /// <summary>
        /// 商品分区统计报表（市场适用）
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="SumQty"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public override DataTable GetCargoPTypeReport(GetCargoPTypeReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            return FangCheng.GetERP_Table();
        }

        /// <summary>
        /// Returns a column's Sum as text. An empty table gives "0" rather than the DBNull that
        /// Compute would yield, which prints as an empty string. For example, AmtAdd values 10.50
        /// and 4.25 give "14.75".
        /// </summary>
        private static string SumColumn(DataTable dt, string column)
        {
            return dt.Rows.Count > 0 ? dt.Compute("Sum(" + column + ")", "").ToString() : "0";
        }
    }
}
