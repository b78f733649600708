/*
 * Supplies the sales-report and choice-list queries of the phone interface for this back end. Each
 * working method builds a SELECT over one table or view and appends the caller's filter text. It
 * then runs the SQL through BD_PUBLIC_BLL.query on the database instance that GetDBInstance
 * resolves from the database name, and returns the filled table. The other report overrides either
 * return null or throw NotSupportedException. GetIncomeCYList returns an empty table with no
 * columns. Callers must handle all three outcomes.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Model.JsonClass;
using DBUtility;
using System.Data.SqlClient;
using Model;
using Newtonsoft.Json.Linq;
namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0 : BasePhoneInterface
    {
        /// <summary>
        /// Returns goods-number rows that are out of balance. AND binds tighter than OR, so the
        /// condition reads (1=1 and A) or B or C, and a row is kept when any one of the three
        /// differences is nonzero. For example, CGCounts 10, THCounts null and CGMatchCouns 10 fail
        /// the first test. With SHCount null, the second test gives 10 - 0 - 0 = 10, so the row is
        /// kept. The third test uses a 0.0001 tolerance instead of exact zero.
        /// </summary>
        public override DataTable GetGoodsNumber(Model.JsonClass.GetGoodsNumberRootObject back)
        {
            DataTable dt = new DataTable();
            string billmonth = "";
            StringBuilder pbWhere = new StringBuilder();
            // Each date bound is added only when it is not blank, and both bounds are inclusive.
            // Single quotes are doubled so the value stays one SQL string literal.
            if (back.data.begindate.ToString().Trim() != "")
            {
                billmonth = billmonth + " and BillDate>='" + back.data.begindate.Replace("'", "''") + "'";
            }
            if (back.data.enddate.ToString().Trim() != "")
            {
                billmonth = billmonth + " and BillDate<='" + back.data.enddate.Replace("'", "''") + "'";
            }
            pbWhere.Append("select * from v_GoodsNumber");
            pbWhere.Append(" where (1=1 ");
            pbWhere.Append("and CGCounts-ISNULL(THCounts,0)-CGMatchCouns<>0 ");
            pbWhere.Append("or CGCounts-ISNULL(THCounts,0)-ISNULL(SHCount,0)<>0 ");
            pbWhere.Append("or ABS(OutCounts-RKCounts-SaleCount+YKCounts)>0.0001");
            pbWhere.Append(")");
            // The date bounds come after the closing parenthesis, so they limit every row the OR
            // group keeps, not only its last branch.
            pbWhere.Append(" " + billmonth);
            return BD_MELNERIA_BLL.Global.BD_PUBLIC_BLL.query(BD_MELNERIA_BLL.Global.XQ_MTMASTER_BLL.GetDBInstance(back.data.DbName), pbWhere.ToString(), dt);
        }

        /// <summary>
        /// strWhere is appended as raw SQL after the fixed pbtooption test, so it must be empty or
        /// start with a connective such as and.
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = "";
            sql = "select * from t_HSfeiyong where pbtooption=923579 " + strWhere;
            return BD_MELNERIA_BLL.Global.BD_PUBLIC_BLL.query(BD_MELNERIA_BLL.Global.XQ_MTMASTER_BLL.GetDBInstance(DbName), sql, dt);
        }

        /// <summary>
        /// Returns a table with no columns or rows. DbName and strWhere are not read.
        /// </summary>
        public override DataTable GetIncomeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql.Append("select *");
            sql.Append(" from t_hsEmployee");
            sql.AppendFormat(" where pbtooption<>0 {0}", strWhere);
            return BD_MELNERIA_BLL.Global.BD_PUBLIC_BLL.query(BD_MELNERIA_BLL.Global.XQ_MTMASTER_BLL.GetDBInstance(DbName), sql.ToString(), dt);
        }

        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("select * from t_HSDepartment where pbtooption<>0 {0}", strWhere);
            return BD_MELNERIA_BLL.Global.BD_PUBLIC_BLL.query(BD_MELNERIA_BLL.Global.XQ_MTMASTER_BLL.GetDBInstance(DbName), sql.ToString(), dt);
        }

        /// <summary>
        /// Throws NotSupportedException on every call, as GetPriceTrackOnLine below does too.
        /// </summary>
        public override DataTable GetCostReport(GetCostReportRootObject UPback)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetPriceTrackOnLine(GetPriceTrackOnLineRootObject Model)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This override and the report overrides after it return null rather than an empty table,
        /// so callers must check for null before reading rows.
        /// </summary>
        public override DataTable GetSaleSummarylxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            return null;
        }

        public override DataTable GetSaleDetaillxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            return null;
        }

        public override DataTable GetReceivableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            return null;
        }

        public override DataTable GetPTypeSaleReport(GetPTypeSaleReportRootObject m)
        {
            return null;
        }

        public override DataTable GetEmployeeSaleReport(GetEmployeeSaleReportRootObject m)
        {
            return null;
        }

        public override DataTable GetBTypeSaleReport(GetPTypeSaleReportRootObject m)
        {
            return null;
        }

        public override DataTable GetDTypeSaleReport(GetPTypeSaleReportRootObject m)
        {
            return null;
        }

        public override DataTable GetSaleDetailReport(GetSaleDetailReportRootObject m)
        {
            return null;
        }

        /// <summary>
        /// Only rows with pbtooption above zero are listed, which is stricter than the nonzero test
        /// used by the other lists. pxOption is returned under the name selected.
        /// </summary>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql.Append("select pbFullName,pxNo,pxName,pxProperty,pxGBarCode,pxOption as selected,pxState");
            sql.Append(" from t_hsPType");
            sql.AppendFormat(" where pbtooption>0 {0}", strWhere);
            return BD_MELNERIA_BLL.Global.BD_PUBLIC_BLL.query(BD_MELNERIA_BLL.Global.XQ_MTMASTER_BLL.GetDBInstance(DbName), sql.ToString(), dt);
        }

        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql.Append("select pyconvercount,pyUnitName1,pyUnitName2,ptNo,ptPeculiarity,pcBarPeculiarity,pctxBarCode,pcsBarCode,ptsBarCode,pctsBarCode,ptNoPeculiarity ");
            sql.Append(" from t_HSPTypeBarCodeList");
            sql.AppendFormat(" where pbtooption<>0 {0}", strWhere);
            return BD_MELNERIA_BLL.Global.BD_PUBLIC_BLL.query(BD_MELNERIA_BLL.Global.XQ_MTMASTER_BLL.GetDBInstance(DbName), sql.ToString(), dt);
        }

        public override DataTable GetProcurementDetailStat(GetProcurementDetailObject back)
        {
            return null;
        }

        public override DataTable GetProcurementGoodsStat(GetProcurementGoodsStatObject back)
        {
            return null;
        }

        public override DataTable GetProcurementSupplierStat(GetProcurementSupplierStatObject back)
        {
            return null;
        }

        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            // string.Format has only slot {0}, so its second argument never reaches the SQL. There
            // is no pbtooption test, so every t_HSPType row that matches strWhere is returned.
            sql.Append(string.Format("select * from t_HSPType where 1=1 {0}", strWhere, "DH_HSPType"));
            return BD_MELNERIA_BLL.Global.BD_PUBLIC_BLL.query(BD_MELNERIA_BLL.Global.XQ_MTMASTER_BLL.GetDBInstance(DbName), sql.ToString(), dt);
        }

        public override DataTable GetPayableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            return null;
        }
    }
}
