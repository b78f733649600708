/*
 * Works out an opening payable balance for one counterpart and builds the payable list and
 * purchase detail. It concatenates resource SQL fragments with escaped caller values and fills
 * DataTables through QueryTableFiller on the web SQL helper. GetPayableList calls GetPayBeforeData
 * first. Besides returning the balance, that method hands back a store-filter fragment through its
 * ref parameter, and GetPayableList splices that fragment into its own query, so the balance and
 * the list share one store condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using Model.JsonClass;
using Holders;
namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        #region 应付款期初余额
        /// <summary>
        /// 应付款期初余额
        /// </summary>
        public decimal GetPayBeforeData(string DbName, string starttime, string BTypeID_, string STypeID_, string LoginID, ref string stypewhere)
        {
            decimal result = 0;
            result = 0m;

            #region 通用版本
            string typewhere = "";
            // If the emptiness flag of STypeID_ matches the constant, the id is escaped, a
            // character substitution is applied, and it is wrapped in a resource string on both
            // sides. That wrapped id then builds both stypewhere and typewhere. Otherwise both
            // come from GetLimitTable for the login, with different second arguments.
            if ((string.IsNullOrEmpty(STypeID_) ? 1 : 0) == IntConstants.Get(252704))
            {
                STypeID_ = StringResources.GetString(18361) + EscapeSql(STypeID_).Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(18361);
                stypewhere = StringResources.GetString(4504110) + STypeID_ + StringResources.GetString(23163);
                typewhere = StringResources.GetString(4504147) + STypeID_ + StringResources.GetString(1246040);
            }
            else
            {
                stypewhere = this.GetLimitTable(DbName, StringResources.GetString(4292367), StringResources.GetString(4504182), LoginID);
                typewhere = this.GetLimitTable(DbName, StringResources.GetString(4292367), StringResources.GetString(4440821), LoginID);
            }

            StringBuilder builder = new StringBuilder();
            // Five slots are filled in constant-index order: the leading fragment, typewhere, a
            // middle fragment, the escaped BTypeID_ and a closing fragment.
            string[] list = new string[IntConstants.Get(252708)];
            list[IntConstants.Get(252712)] = StringResources.GetString(4523105);
            list[IntConstants.Get(252716)] = typewhere;
            list[IntConstants.Get(252720)] = StringResources.GetString(4523307);
            list[IntConstants.Get(252724)] = EscapeSql(BTypeID_);// 往来单位
            list[IntConstants.Get(252728)] = StringResources.GetString(30185);
            string BillSql = string.Concat(list);
            DataTable dt = new DataTable();
            // dt holds the first query's result, and its first row can supply the starting amount
            // below.
            dt = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(BillSql), dt);

            // The second query is built from fixed fragments. BTypeID_, stypewhere and starttime
            // are spliced into its last lines.
            builder.Append(StringResources.GetString(4523340));
            builder.Append(StringResources.GetString(4523443));
            builder.Append(StringResources.GetString(4523677));
            builder.Append(StringResources.GetString(4523849));
            builder.Append(StringResources.GetString(4524093));
            builder.Append(StringResources.GetString(4524261));
            builder.Append(StringResources.GetString(4524491));
            builder.Append(StringResources.GetString(4524655));
            builder.Append(StringResources.GetString(4524672));
            builder.Append(StringResources.GetString(4524753));
            builder.Append(StringResources.GetString(4524780));
            builder.Append(StringResources.GetString(4525018));
            builder.Append(StringResources.GetString(4525262));
            builder.Append(StringResources.GetString(4525498));
            builder.Append(StringResources.GetString(4525724));
            builder.Append(StringResources.GetString(4525954));
            builder.Append(StringResources.GetString(4526196));
            builder.Append(StringResources.GetString(4526432));
            builder.Append(StringResources.GetString(4526652));
            builder.Append(StringResources.GetString(4526874) + EscapeSql(BTypeID_) + StringResources.GetString(4526991));
            builder.Append(stypewhere + StringResources.GetString(4527080));
            builder.Append(StringResources.GetString(4527248) + EscapeSql(starttime) + StringResources.GetString(4527347));
            builder.Append(StringResources.GetString(4527410));
            builder.Append(StringResources.GetString(4527616));
            DataTable resultb = new DataTable();
            resultb = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), Convert.ToString(builder), resultb);

            decimal result1 = 0;
            result1 = 0m;
            // result1 takes a start value from dt only when dt has more rows than the threshold
            // and one cell of its first row converts to an empty string. The value is then parsed
            // from a cell chosen by constant indexes; otherwise it stays 0.
            if (dt.Rows.Count > IntConstants.Get(252732))
            {
                if (Convert.ToString(dt.Rows[IntConstants.Get(252736)][IntConstants.Get(252740)]) == "")
                {
                    result1 = decimal.Parse(Convert.ToString(dt.Rows[IntConstants.Get(252744)][IntConstants.Get(252748)]));
                }
            }
            System.Collections.IEnumerator rows = resultb.Rows.GetEnumerator();
            try
            {
                // Each row adds one column's value and subtracts another's. For example, a start
                // of 100 and a row of 30 and 10 gives 120. A DBNull cell converts to an empty
                // string, and decimal.Parse throws FormatException on it.
                while (rows.MoveNext())
                {
                    DataRow dr = (DataRow)rows.Current;
                    result1 = (result1 + decimal.Parse(Convert.ToString(dr[StringResources.GetString(4509475)]))) - decimal.Parse(Convert.ToString(dr[StringResources.GetString(4509494)]));
                }
            }
            finally
            {
                // The enumerator is disposed when it supports IDisposable, in the same way a
                // foreach loop would do it.
                IDisposable disposable = rows as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            result = result1;
            #endregion

            return result;
        }
        #endregion

        #region 应付款列表

        /// <summary>
        /// 应付款列表
        /// </summary>
        /// <param name="model"></param>
        /// <param name="beforedata"></param>
        /// <returns></returns>
        public override DataTable GetPayableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            string store = "";
            // store receives stypewhere from GetPayBeforeData, and the computed balance goes back
            // to the caller through beforedata.
            beforedata = GetPayBeforeData(model.DbName, model.starttime, model.btype_id, model.stype_id, model.loginid, ref store);

            DataTable payablelist = new DataTable();
            // store is joined into the format text before string.Format runs, so it is formatted
            // along with the fixed parts. starttime, BTypeId and endtime fill the placeholders.
            string sql = string.Format(StringResources.GetString(4527653) + store + StringResources.GetString(4534303), EscapeSql(model.starttime), EscapeSql(model.BTypeId), EscapeSql(model.endtime));
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), sql, payablelist);
        }
        #endregion
        #region 采购明细
        /// <summary>
        /// 采购明细
        /// </summary>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetRalvetix(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string where = "";
            string where1 = "";
            string where2 = "";
            // where1 and where2 are set only when ename is blank after trimming; otherwise both
            // stay empty and no name fragment is added.
            if (ename.Trim() == "")
            {
                where1 = StringResources.GetString(4536271) + EscapeSql(ename) + StringResources.GetString(30185);
                where2 = StringResources.GetString(4536304) + EscapeSql(ename) + StringResources.GetString(28787);
            }
            // Nine slots hold edate twice, each time followed by a closing fragment and then one
            // of the name fragments.
            string[] list = new string[IntConstants.Get(252752)];
            list[IntConstants.Get(252756)] = StringResources.GetString(4536343);
            list[IntConstants.Get(252760)] = EscapeSql(edate);
            list[IntConstants.Get(252764)] = StringResources.GetString(28787);
            list[IntConstants.Get(252768)] = where1;
            list[IntConstants.Get(252772)] = StringResources.GetString(4536975);
            list[IntConstants.Get(252776)] = EscapeSql(edate);
            list[IntConstants.Get(252780)] = StringResources.GetString(28787);
            list[IntConstants.Get(252784)] = where2;
            list[IntConstants.Get(252788)] = StringResources.GetString(4537269);
            where = string.Concat(list);
            // The joined text passes through ObjectTextFormatter.Format before QueryTableFiller
            // fills dt.
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(where), dt);
        }
        #endregion
    }
}
