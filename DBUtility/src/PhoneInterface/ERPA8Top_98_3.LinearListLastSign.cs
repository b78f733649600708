/*
 * Builds and runs SQL Server queries for two phone-facing reports: a paged ledger of stock
 * movements and the most recent signed sale for a customer class. GetLinearList assembles one
 * shared FROM/WHERE fragment. It runs that fragment first as an aggregate to fill the row count
 * and ref totals, then wraps it in a ROW_NUMBER query to fetch one page. GetBtypeLastUserSign
 * builds a single top-1 query and returns the raw DataSet, and both methods pick their connection
 * string per call from DbName.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        #region 流水账

        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName,
            int NotZero, ref int count,int pageSize,int pageIndex, ref string SumQty, ref string SumTotal)
        {
            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();
            string IN_ID = "";
            string OUT_ID = "";
            string strWhere = "";
            // SortID picks the shape of the date filter: codes 0 to 2 share one form, 3 is a
            // range, 4 matches a month, 5 a quarter, and anything else a year. Each piece ends in
            // "and " so it can sit before a trailing 1=1.
            if (SortID == "0") { strWhere = "Convert(nvarchar(10),Sm.Date,23) ={0} and "; }
            else if (SortID == "1") { strWhere = "Convert(nvarchar(10),Sm.Date,23) ={0} and "; }
            else if (SortID == "2") { strWhere = "Convert(nvarchar(10),Sm.Date,23) ={0} and "; }
            else if (SortID == "3") { strWhere = "Convert(nvarchar(10),Sm.Date,23)>={0} and Convert(nvarchar(10),Sm.Date,23)<={1} and "; }
            else if (SortID == "4") { strWhere = "convert(char(7),Sm.date,120)=convert(char(7),dateadd(month,{0},getdate()),120) and "; }
            else if (SortID == "5") { strWhere = "year(Sm.date) =year(getdate()) and datepart(quarter,Sm.date) =datepart(quarter,getdate()+{0}) and "; }
            else { strWhere = "year(Sm.date) =year(getdate()+{0}) and  "; }
            if (PTypeID_ == "=")
            {
                j = 240;
            }
            // IN_ID and OUT_ID are extra conditions read from system parameters, prefixed with the
            // aliases i. and m. IN_ID is placed in the InvChange join and OUT_ID in the WHERE
            // clause.
            IN_ID = SysParaValueTools.GetSysParams(this, DbName, "sqlcnd_stkmng_ck_type", "i.", UserId);
            OUT_ID = SysParaValueTools.GetSysParams(this, DbName, "sqlcnd_stkadj_ck_scy", "m.", UserId);
            string strNotZero = string.Empty;
            if (NotZero == 1)
            {
                strNotZero = " and Sm.Qty <> 0 ";
            }
            string sqlStr = "";
            StringBuilder sqlFrom = new StringBuilder();
            // sqlFrom is shared by both queries so totals and pages see the same rows. KTypeID_,
            // STypeID_ and PTypeID_ are appended as ready-made SQL fragments.
            sqlFrom.Append(string.Format(" from Stock_Manager Sm (nolock) left join InvChange i (nolock) on i.InvChangeID = Sm.InvChangeID {0}{1}", IN_ID, " "));
            sqlFrom.Append(" left join Stock_Adjust m (nolock) on m.StockId = Sm.StockId ");
            sqlFrom.Append(" left join Unit U (nolock) on U.Number = Sm.UnitNumber ");
            sqlFrom.Append(" where 1=1 " + OUT_ID + " " + KTypeID_ + " " + STypeID_ + " ");
            sqlFrom.Append(" and Sm.DeleteFlag = 0 ");
            sqlFrom.Append(" " + PTypeID_ + " " + strNotZero);
            // Quantity is scaled by the unit's DefCoef, using 1 when no unit row joins; for
            // example, Qty 3 with DefCoef 12 counts as 36.
            sql.Append("select count(1) as RowsCount, sum(Sm.Qty*Isnull(U.DefCoef,1)) as SumQty, ");
            sql.Append(" sum(Sm.Total) as SumTotal ");
            sqlStr = sql.ToString() + sqlFrom.ToString() + " and " + strWhere + " 1=1 ";
            dt = ExecDataTable(new SysPara().GetOAConnStr(DbName), sqlStr, dt);
            // Outputs are reset first so an empty result still returns count 0 and totals "0". A
            // NULL sum reads back as an empty string and is also mapped to "0".
            count = 0;
            SumQty = "0";
            SumTotal = "0";

            if (dt.Rows.Count > 0)
            {
                count = int.Parse(dt.Rows[0]["RowsCount"].ToString());
                SumQty = string.IsNullOrEmpty(dt.Rows[0]["SumQty"].ToString()) ? "0" : dt.Rows[0]["SumQty"].ToString();
                SumTotal = string.IsNullOrEmpty(dt.Rows[0]["SumTotal"].ToString()) ? "0" : dt.Rows[0]["SumTotal"].ToString();
            }
            sql = new StringBuilder();
            // Rows are numbered by Date then StockId so page boundaries stay stable between calls.
            sql.Append("select * from (select row_number() over(order by Sm.Date, Sm.StockId) as RowNo, Sm.StockId, convert(nvarchar(10),Sm.Date,23) as Date, Sm.Qty*Isnull(U.DefCoef,1) as Qty, Sm.Total ");
            sql.Append(" {0} and {1} 1=1 ) T ");
            // The page window for pageIndex 3 with pageSize 20 keeps RowNo 41 through 60.
            sql.Append(" where T.RowNo > (@TableRows - 1) * @PageRows ");
            sql.Append(" and T.RowNo <= @TableRows * @PageRows order by T.RowNo ");
            sqlStr = string.Format(sql.ToString(), sqlFrom.ToString(), strWhere);
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            Parameters.Add("@Cols", 0 != 0);
            Parameters.Add("@TableRows", pageIndex);
            Parameters.Add("@PageRows", pageSize);
            return ExecDataTableOfPage(new SysPara().GetOAConnStr(DbName), sqlStr, dt, Parameters);
        }
        #endregion
        #region 获取客户供应商最后一次签核日期
        public override DataSet GetBtypeLastUserSign(string DbName, string sqlwhere, string SignType)
        {
            string sqlcnd = "";
            // SignType "2" means no sign-type filter. Other values have single quotes doubled
            // before being quoted into the SQL.
            if (SignType != "2") { sqlcnd = string.Format(" and Sale.SignType = '{0}'{1}", (SignType ?? "").Replace("'", "''"), " "); }
            StringBuilder sql = new StringBuilder();
            sql.Append(@"--客户最后一次签核
Select top 1 Sale.StockID,Sale.Date as SaleDate,B.Number as BtypeNumber,B.Name as BtypeName,UL.UserID,UL.Sale,UL.Purchase,UL.STName from Stock_Sale Sale (nolock) 
");
            sql.Append(" left join Btype B (nolock) on B.Number=Sale.Number ");
            sql.Append(" left join UserLock UL on UL.Tag = B.ClassNumber ");
            sql.Append(" where 1=1 " + sqlcnd);
            // sqlwhere is appended as raw SQL when it is not blank, and a null value throws on
            // Trim.
            if (sqlwhere.Trim() != "")
            {
                sql.Append(" and " + sqlwhere);
            }
            sql.Append(" and B.ClassNumber=Sale.BtypeClass ");
            // Dates are compared as yyyy-mm-dd text, and top 1 with descending date returns only
            // the latest matching sale.
            sql.Append(" and convert(varchar(10),Sale.Date,121) <=(select Max(convert(varchar(10),Sale.Date,121)) from Stock_Sale) ");
            sql.Append(" Order by Sale.Date desc ");
            return ExecDataSet(new SysPara().GetOAConnStr(DbName), sql.ToString());
        }
        #endregion
    }
}
