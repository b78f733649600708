/*
 * Builds summary and detail queries over car-load data by joining SQL fragments, mostly taken from
 * resource strings, into where clauses and full statements. The table summary and bill-info
 * methods first run a count and return it through ref count, then run the main query and return
 * its first table. The two summary methods share the join text and the WBillNo and Trainnum values
 * that GetBaseJoin produces. GetMapBtypeBillInfo instead builds its own filters from the query
 * object, the dispatch type, a lookup table and the display field settings.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetCarLoadMapBtypeTableSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs
            , string DispatchBillType, ref int count, int page, int pageSize, string DBName)
        {
            string ckbWhere = "";
            // Two dispatch types share one ckbWhere fragment, and every other value gets the other
            // fragment. DispatchBillType must not be null, because Equals is called on it.
            if (DispatchBillType.Equals(StringResources.GetString(209635)))
            {
                ckbWhere = StringResources.GetString(1534682);
            }
            else if (DispatchBillType.Equals(StringResources.GetString(209579)))
            {
                ckbWhere = StringResources.GetString(1534682);
            }
            else
            {
                ckbWhere = StringResources.GetString(1530230);
            }
            string WBillNo = "";
            string Trainnum = "";
            // GetBaseJoin returns the join text and fills WBillNo and Trainnum through ref. The
            // same Join is used in both the count query and the page query.
            string Join = GetBaseJoin(clbs, DispatchBillType, ref WBillNo, ref Trainnum, DBName);

            string strWhere = StringResources.GetString(1026084) + Join + StringResources.GetString(1026282);
            // The scalar is unboxed directly to int, so it must be a non-null int. A null or any
            // other numeric type throws.
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(strWhere);

            // page is one-based, and the offset is (page - 1) * pageSize. Page 1 with pageSize 20
            // gives offset 0, page 3 gives 40, and page 0 would give -20.
            string sql = StringResources.GetString(1026672) + pageSize.ToString()
                + StringResources.GetString(2118985) + Join
                + StringResources.GetString(1027419) + ((page - 1) * pageSize).ToString()
                + StringResources.GetString(3566690) + ckbWhere
                + StringResources.GetString(3569324) + WBillNo
                + StringResources.GetString(1032177) + Trainnum
                + StringResources.GetString(1032311);
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(213844)];

            return dt;
        }
        /// <summary>
        /// Uses the same join as the table summary but returns every row without paging. count is
        /// never assigned here, so the caller's value stays as it was.
        /// </summary>
        public override DataTable GetCarLoadMapBtypeListSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, string DBName)
        {
            string WBillNo = "";
            string Trainnum = "";
            string Join = GetBaseJoin(clbs, DispatchBillType, ref WBillNo, ref Trainnum, DBName);

            string strWhere = StringResources.GetString(3570796) + Join + StringResources.GetString(1034577);
            return DtHelper.GetWebSQLHelper(DBName).Query(strWhere).Tables[IntConstants.Get(213848)];
        }

        public override DataTable GetMapBtypeBillInfo(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, string BtypeID, ref int count, string DBName)
        {
            string ckWhere = "", ckclWhere = "", ckbWhere = "";
            string WBillNo = "";
            // Each dispatch branch below overwrites flag, so this starting value never reaches the
            // query.
            int flag = IntConstants.Get(213852);
            // The lookup runs on every call, but its rows are read only in the last dispatch
            // branch, where the row count decides one extra filter.
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(3572408)).Tables[IntConstants.Get(213856)];
            // The goods-type and end-date filter is added only when both values are non-empty.
            // Quotes are doubled, so A'B becomes A''B inside the literal.
            if (!string.IsNullOrEmpty(clbs.GoodsTypeRef) && !string.IsNullOrEmpty(clbs.QueryEndDate))
            {
                ckWhere = ckWhere + StringResources.GetString(2125451) + clbs.GoodsTypeRef.Replace("'", "''")
                    + StringResources.GetString(160466) + clbs.QueryEndDate.Replace("'", "''")
                    + StringResources.GetString(18361);
            }
            ckWhere = ckWhere + this.StrConverToWhereLikes(IntConstants.Get(213896) != 0, StringResources.GetString(2125496), clbs.CarLoadCode);
            ckWhere = ckWhere + this.StrConverToWhereLikes(IntConstants.Get(213900) != 0, StringResources.GetString(2125517), clbs.GoodsNameRef);

            if (!string.IsNullOrEmpty(BtypeID)) ckWhere = ckWhere + StringResources.GetString(2125570) + BtypeID.Replace("'", "''") + StringResources.GetString(18361);

            // The first two dispatch types share WBillNo and ckbWhere but differ in ckclWhere,
            // flag and the fragment appended to ckWhere.
            if (DispatchBillType.Equals(StringResources.GetString(209635)))
            {
                WBillNo = StringResources.GetString(24345);
                ckclWhere = StringResources.GetString(39458);
                ckbWhere = StringResources.GetString(1534682);
                flag = IntConstants.Get(213908);
                ckWhere = ckWhere + StringResources.GetString(2125605);
            }
            else if (DispatchBillType.Equals(StringResources.GetString(209579)))
            {
                WBillNo = StringResources.GetString(24345);
                ckclWhere = StringResources.GetString(1530182);
                ckbWhere = StringResources.GetString(1534682);
                flag = IntConstants.Get(213912);
                ckWhere = ckWhere + StringResources.GetString(2125682);
            }
            else
            {
                WBillNo = StringResources.GetString(24413);
                ckclWhere = StringResources.GetString(39422);
                ckbWhere = StringResources.GetString(1530230);
                ckWhere = ckWhere + StringResources.GetString(3572511);
                flag = IntConstants.Get(213916);
                if (dt.Rows.Count > IntConstants.Get(213920))
                {
                    ckWhere = ckWhere + StringResources.GetString(3572556);
                }
            }

            // Only three BillStatus values add a filter, each wrapping WBillNo in fragments. Any
            // other non-empty value adds nothing.
            if (!string.IsNullOrEmpty(clbs.BillStatus))
            {
                if (clbs.BillStatus.Equals(StringResources.GetString(22585)))
                {
                    ckWhere = ckWhere + StringResources.GetString(2125883) + WBillNo + StringResources.GetString(1035966);
                }
                else if (clbs.BillStatus.Equals(StringResources.GetString(22588)))
                {
                    ckWhere = ckWhere + StringResources.GetString(2125883) + WBillNo + StringResources.GetString(1036015);
                }
                else if (clbs.BillStatus.Equals(StringResources.GetString(114708)))
                {
                    ckWhere = ckWhere + StringResources.GetString(2126083) + WBillNo + StringResources.GetString(222094);
                }
            }

            string[] fields = this.GetDisplayFields(DBName);
            // When a display field slot is empty, two slots receive fallback resource text.
            if (string.IsNullOrEmpty(fields[IntConstants.Get(213928)]))
            {
                fields[IntConstants.Get(213932)] = StringResources.GetString(139517);
                fields[IntConstants.Get(213936)] = StringResources.GetString(1036290);
            }
            if (string.IsNullOrEmpty(fields[IntConstants.Get(213940)]))
            {
                fields[IntConstants.Get(213944)] = StringResources.GetString(139517);
                fields[IntConstants.Get(213948)] = StringResources.GetString(1036290);
            }

            // The count uses only ckWhere and ckbWhere. ckclWhere, the display fields and flag
            // affect only the row query.
            string strWhere = string.Format(StringResources.GetString(3572597), ckWhere, ckbWhere);
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(strWhere);

            // Two pieces of the format string are chosen by comparing display field entries with
            // resource 2787414. Those fields therefore shape the statement text itself, not only
            // the values placed into it.
            string format = StringResources.GetString(3574407)
                + (string.Equals(fields[IntConstants.Get(213964)], StringResources.GetString(2787414)) ? StringResources.GetString(2787454) : StringResources.GetString(2787435))
                + StringResources.GetString(3576683)
                + (string.Equals(fields[IntConstants.Get(213976)], StringResources.GetString(2787414)) ? StringResources.GetString(2787454) : StringResources.GetString(2787435))
                + StringResources.GetString(3578479);

            // The arguments fill format items {0} to {8} in this order, and flag is written as its
            // decimal text. The filter strings are arguments rather than format text, so braces
            // inside them are not read as format items.
            string sql = string.Format(format,
                ckWhere,
                ckclWhere,
                fields[IntConstants.Get(214000)],
                fields[IntConstants.Get(214008)],
                fields[IntConstants.Get(214016)],
                fields[IntConstants.Get(214024)],
                ckbWhere,
                WBillNo,
                flag);

            return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(214040)];
        }
    }
}
