/*
 * Overrides of ElvaRex_5 data methods that fill SQLite tables and read business-partner, credit,
 * payment-total and bill-report data as DataTables. Each query method builds SQL text from
 * StringResources fragments plus caller filters. It runs the SQL either through an NHibernate
 * session or through a DbContext borrowed from DbContextBLL, which is handed back in a finally
 * block. GetBTypeAPARTotal reads several stored settings before it picks the fragments that go
 * into its final query.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using Holders;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERPV3DravoZo_99_0
    /// </summary>
    partial class ERPV3DravoZo_99_0 : ElvaRex_5
    {
        public ERPV3DravoZo_99_0()
        {
        }

        /// <summary>
        /// 自定义商品价格类型
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="connectstr"></param>
        /// <param name="typeid"></param>
        /// <param name="EditionName"></param>
        /// <param name="xiwamaxnumber"></param>
        /// <param name="TN"></param>
        /// <returns></returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr,
            string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            // A null TN means every name from GetBaseTableName is treated as requested, so the
            // steps below and the base call all see the full list.
            if (TN == null)
            {
                TN = GetBaseTableName();
            }
            bool flag = true;
            // Basic info is written first and only when its table is requested; a failure returns
            // false before the price-type or base fill runs.
            if (TN.Contains(StringResources.GetString(4242978)))
            {
                if (this.FillBasicInfoData_Sqlite(DbName, typeid, xiwamaxnumber) == false)
                {
                    return false;
                }
            }

            // Price types are exported only for this one typeid value, and only if their table
            // name is also in TN.
            if (typeid.Equals(StringResources.GetString(114708)))
            {
                DataTable dtPriceType = new DataTable();
                if (TN.Contains(StringResources.GetString(358758)))
                {
                    dtPriceType = this.GetPriceType(DbName, null);
                    // The fetched table is written to SQLite under the same resource name that was
                    // tested in TN.
                    flag = FillDataToSqlite(dtPriceType, StringResources.GetString(358758), connectstr);
                    if (flag == false)
                    {
                        return false;
                    }
                }
            }

            // The base fill runs last with the same TN, so once the earlier steps succeed, its
            // result is this method's result.
            bool flag2 = base.FillBasicInfoData_Sqlite(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
            return flag2;
        }


        #region 业务资料接口

        /// <summary>
        /// 获取往来单位列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            // A caller filter is appended after a fixed prefix fragment; an empty filter is
            // replaced by a default fragment instead.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringResources.GetString(4279282) + strWhere;
            }
            else
            {
                strWhere = StringResources.GetString(6952723);
            }
            string strWhere2 = "";
            // For one particular version number, units with UseType 1 are also listed; every other
            // version gets UseType 0 only.
            if (GetCurSVersionNum(DbName).Equals(StringResources.GetString(22585)))
            {
                strWhere2 = "(UseType=0 or UseType=1)";
            }
            else
            {
                strWhere2 = "(UseType=0)";
            }
            // The pieces are joined in a fixed order: head, UseType clause, middle, caller filter,
            // tail.
            string strSql = string.Concat(new string[] { StringResources.GetString(7622993), strWhere2, StringResources.GetString(7626893), strWhere, StringResources.GetString(6956724) });
            DataTable retDT = new SqlHelperNHibernate().GetSession(DbName).CreateQuery(strSql).GetResult().ToDataTable(IntConstants.Get(315160));
            return retDT;
        }


        /// <summary>
        /// Works like GetBTypeCYList's filter handling but uses a different default fragment, and
        /// its query text has a {0} slot for the filter.
        /// </summary>
        public override DataTable GetBType_Credit(string DbName, string strWhere)
        {
            DataTable retDT = new DataTable();
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringResources.GetString(4279282) + strWhere;
            }
            else
            {
                strWhere = StringResources.GetString(4279337);
            }
            string sql = string.Format(StringResources.GetString(4283808), strWhere);
            // The pooled context is returned in finally even when GetDataTable throws; the
            // exception still reaches the caller.
            DbContext db = DbContextBLL.Instance.DbContextHelper(DbName);
            try
            {
                retDT = db.GetDataTable(sql, null, null, null, CommandType.Text);
            }
            finally
            {
                if (db != null)
                    DbContextBLL.ReturnDbContext(db);
            }
            return retDT;
        }
        #endregion

        #region 销售订货单
        /// <summary>
        /// 获取业务往来单位付款/预收款数据
        /// </summary>
        /// <param name="m"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public override DataTable GetBTypeAPARTotal(GetBTypeAPARTotalObject m, string SumTotal)
        {
            string strSelect = string.Empty;
            string AllTotal = string.Empty;
            string AllTotalDes = string.Empty;
            string LeaderNote = string.Empty;
            string sql = string.Empty;
            string strwhere = string.Empty;
            // The current time is formatted once here and used only in the description text built
            // for matching bill types.
            DateTime now = DateTime.Now;
            string strNow = now.ToString(StringResources.GetString(115449));
            string AppType = string.Empty;
            string sqlWhere = string.Empty;
            DataTable temp = new DataTable();
            if (!string.IsNullOrEmpty(m.beginDate))
            {
                // When a begin date is given, one character sequence in it is replaced before it
                // is wrapped into the date condition.
                strwhere = strwhere + StringResources.GetString(4965211) + m.beginDate.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094);
            }
            // This default survives unless the bill type contains a certain fragment and the
            // settings query returns a row.
            string setting1 = StringResources.GetString(529218);
            if (m.BillType.Contains(StringResources.GetString(24413)))
            {
                sqlWhere = StringResources.GetString(4965248);
                temp = Pub_Class.GetDataTable(new SqlHelperNHibernate().GetSession(m.DbName), sqlWhere);
                if (temp.Rows.Count > 0)
                    setting1 = temp.Rows[0][StringResources.GetString(382916)].ToString();
            }
            // The value of setting1 picks which list of bill types AppType holds.
            if (setting1 == StringResources.GetString(153284))
            {
                AppType = StringResources.GetString(4965446);
            }
            else
            {
                AppType = StringResources.GetString(4965555);
            }
            string setting2 = string.Empty;
            sqlWhere = StringResources.GetString(4965644);
            temp = Pub_Class.GetDataTable(new SqlHelperNHibernate().GetSession(m.DbName), sqlWhere);
            // Each setting comes from column 382916 of the first row; if no row comes back, the
            // setting stays empty and counts as not matching 153284.
            if (temp.Rows.Count > 0)
                setting2 = temp.Rows[0][StringResources.GetString(382916)].ToString();
            string setting3 = string.Empty;
            sqlWhere = StringResources.GetString(4965848);
            temp = Pub_Class.GetDataTable(new SqlHelperNHibernate().GetSession(m.DbName), sqlWhere);
            if (temp.Rows.Count > 0)
                setting3 = temp.Rows[0][StringResources.GetString(382916)].ToString();
            // The two flags choose one of four fragments. For example, setting2 matching 153284
            // and setting3 not matching gives fragment 5471269.
            if (setting2.Equals(StringResources.GetString(153284)))
            {
                if (setting3.Equals(StringResources.GetString(153284)))
                    setting3 = StringResources.GetString(5470915);
                else
                    setting3 = StringResources.GetString(5471269);
            }
            else
            {
                if (setting3.Equals(StringResources.GetString(153284)))
                    setting3 = StringResources.GetString(5471581);
                else
                    setting3 = StringResources.GetString(5471889);
            }
            // The bill type is wrapped in the same delimiter on both sides, so it matches only
            // where it appears delimited that way inside AppType.
            if (AppType.Contains(StringResources.GetString(18350) + m.BillType + StringResources.GetString(18350)))
            {
                strSelect = string.Format(StringResources.GetString(4967282));
                // The chosen setting3 fragment is the start of the total expression, and SumTotal
                // is substituted into it.
                AllTotal = string.Format(setting3 + StringResources.GetString(7374586), SumTotal);
                // The leader note is added only when the existence check against the database
                // succeeds; otherwise it stays empty.
                LeaderNote = Pub_Class.IsExists(new SqlHelperNHibernate().GetSession(m.DbName), StringResources.GetString(4969370)) ? StringResources.GetString(7375014) : "";
                AllTotalDes = string.Format(StringResources.GetString(7375802), strNow, LeaderNote);
            }
            else
            {
                // For non-matching bill types, strSelect and AllTotalDes stay empty and only a
                // fixed total fragment is used.
                AllTotal = StringResources.GetString(4979963);
            }
            string versionSql = "";
            if (GetCurSVersionNum(m.DbName).Equals(StringResources.GetString(22585)))
            {
                versionSql = StringResources.GetString(7626990);
            }
            else
            {
                versionSql = StringResources.GetString(7627236);
            }
            // The version fragment sits between the fixed head and tail, and the result has slots
            // {0} to {3} for strSelect, AllTotal, AllTotalDes and strwhere.
            string sqlFormat = StringResources.GetString(7627343) + versionSql + StringResources.GetString(7628343);
            sql = string.Format(sqlFormat, strSelect, AllTotal, AllTotalDes, strwhere);
            DataTable dtsave = new SqlHelperNHibernate().GetSession(m.DbName).CreateQuery(sql).GetResult().ToDataTable(IntConstants.Get(315224));
            return dtsave;
        }

        #endregion

        #region 账表接口
        /// <summary>
        /// 账表接口--GetBillReportOfBillHead(BillHead)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject model)
        {
            DataTable retDT = new DataTable();
            DataTable[] data = new DataTable[2];
            string strsql = "";
            string filter = this.GetFilter_BillReport_OperDateToVoucherDate(model.DbName, StringResources.GetString(4292924), model.BillType);
            // The anonymous object supplies the query parameters by property name, including the
            // date filter computed above.
            object objSetting = new { model.ModelName, model.BillType, model.BillHeadID, model.Payment, filter };
            DbContext db = DbContextBLL.Instance.DbContextHelper(model.DbName);
            try
            {
                strsql = string.Format(StringResources.GetString(5851208));
                data = db.GetDataTableList(strsql, objSetting, null, null, CommandType.Text);
                // The head table is taken only when at least two result sets come back; otherwise
                // retDT stays an empty table with no columns.
                if (data.Count() > 1)
                {
                    retDT = data[0];
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace, after finally
                // has returned the context.
                throw;
            }
            finally
            {
                if (db != null)
                    DbContextBLL.ReturnDbContext(db);
            }
            // Callers can rely on a Number column of type DataTable, and when there are rows, the
            // first row starts with an empty table in it.
            if (retDT.Columns.Contains("Number")==false)
            {
                retDT.Columns.Add("Number", typeof(DataTable));
                if (retDT.Rows.Count > 0)
                {
                    retDT.Rows[0]["Number"] = new DataTable();
                }
            }
            // Only for these bill type codes does the second result set replace the first row's
            // Number table; other types keep what was set before.
            string[] barcodetype = new string[] {"2","5","24","25","53"};
            if (barcodetype.Contains(model.BillType) &&(retDT.Rows.Count>0)&&(data[1].Rows.Count>0))
            {
                retDT.Rows[0]["Number"] = data[1];
            }
            return retDT;
        }
        #endregion
    }
}
