/*
 * Summarises dispatch car-load maps. Rows joined across send detail, map detail, map header, map
 * order, car-load type and client tables are grouped by Y.TotalWeight, with Y.TotalQty summed.
 * Both methods first call BaseEdition.Tools.CarLoadMapBtypeCondition, which returns the WHERE text
 * and outputs two more fragments. The table method counts the groups, pages them and appends one
 * labelled row; the list method returns the full grouping.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// web页面特殊处理类
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 返回装载分标日汇总表 客户表和承运商表字段需要转换
        /// </summary>
        public override System.Data.DataTable GetCarLoadMapBtypeTableSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, int page, int pageSize, string DBName)
        {
            string btypename = "";
            // DispatchBillType selects the label used in the appended row. "OUT" gives 出库 and "IN"
            // gives 入库; anything else, including another letter case, gives 转调. A null
            // DispatchBillType throws at Equals.
            if (DispatchBillType.Equals("OUT"))
            {
                btypename = "出库";
            }
            else if (DispatchBillType.Equals("IN"))
            {//入库单
                btypename = "入库";
            }
            else
            {
                btypename = "转调";
            }
            string FixedCondtion;
            // needRules is inserted as it stands after where in both queries. FixedCondtion and
            // addFunction follow the label in the appended select, so together they must supply
            // the rest of that row's columns.
            string addFunction; string needRules = BaseEdition.Tools.CarLoadMapBtypeCondition(this, clbs, DispatchBillType, out FixedCondtion, out addFunction, DBName);
            // Counts grouped rows, that is, distinct TotalWeight values left after filtering. This
            // is how many rows the paged query can return before the appended row.
            string countSql = @"SELECT
		                            Count(1)
	                             from (
	                             SELECT
		                            Sum(Y.TotalQty) AS TotalQty,
		                            Y.TotalWeight
	                            FROM
		                            DispatchBill_Send_Detail AS A
	                            INNER JOIN Dispatch_CarLoadMap_Detail AS B ON A.GatheringBillNumber = B.GatheringBillNumber
	                            INNER JOIN Dispatch_CarLoadMap AS C ON B.CarLoadMapNumber = C.CarLoadMapNumber
	                            INNER JOIN Dispatch_CarLoadMap_Order AS Y ON C.CarLoadMapNumber = Y.CarLoadMapNumber
	                            LEFT JOIN CarLoadType AS E ON E.TypeCode = C.CarLoadType
	                            inner join tr_cln_client X on X.cCode = Y.CustomCode
	                            where " + needRules + @"
	                            group by Y.TotalWeight) kk";
            // Count(1) is an int in SQL Server, which is what the direct cast to int expects.
            count = (int)DbHelperSQL.GetSingle(BaseEdition.common.GetDataBaseConnStr(DBName), countSql);
            // Groups are ranked by summed TotalQty in descending order. Rows with RowId above
            // (page - 1) * pageSize are kept and top pageSize limits them, so page is 1-based:
            // page 3 with pageSize 20 keeps RowId 41 to 60. union all then adds the label row, so
            // the result can hold pageSize + 1 rows. That row must have the same column count as
            // RowId, TotalQty and TotalWeight.
            string sql = "select top " + pageSize.ToString() + @" * from (
                            select ROW_NUMBER() over(order by kk.TotalQty desc) as RowId, kk.* from (
                            SELECT
	                            Sum(Y.TotalQty) AS TotalQty,
	                            Y.TotalWeight
                            FROM
	                            DispatchBill_Send_Detail AS A
                            INNER JOIN Dispatch_CarLoadMap_Detail AS B ON A.GatheringBillNumber = B.GatheringBillNumber
                            INNER JOIN Dispatch_CarLoadMap AS C ON B.CarLoadMapNumber = C.CarLoadMapNumber
                            INNER JOIN Dispatch_CarLoadMap_Order AS Y ON C.CarLoadMapNumber = Y.CarLoadMapNumber
                            LEFT JOIN CarLoadType AS E ON E.TypeCode = C.CarLoadType
                            inner join tr_cln_client X on X.cCode = Y.CustomCode
                            where " + needRules + @"
                            group by Y.TotalWeight) kk) yts where yts.RowId > " + ((page - 1) * pageSize).ToString() + @"
                            union all select '" + btypename + @"' as BtypeName, " + FixedCondtion + @" " + addFunction + @" ";
            return DbHelperSQL.Query(BaseEdition.common.GetDataBaseConnStr(DBName), sql).Tables[0];
        }
        public override System.Data.DataTable GetCarLoadMapBtypeListSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, string DBName)
        {
            string FixedCondtion;
            // Uses the same filter and grouping as the table method, with no ranking, paging or
            // label row.
            string addFunction; string needRules = BaseEdition.Tools.CarLoadMapBtypeCondition(this, clbs, DispatchBillType, out FixedCondtion, out addFunction, DBName);
            string sql = @"SELECT
	                            Sum(Y.TotalQty) AS TotalQty,
	                            Y.TotalWeight
                            FROM
	                            DispatchBill_Send_Detail AS A
                            INNER JOIN Dispatch_CarLoadMap_Detail AS B ON A.GatheringBillNumber = B.GatheringBillNumber
                            INNER JOIN Dispatch_CarLoadMap AS C ON B.CarLoadMapNumber = C.CarLoadMapNumber
                            INNER JOIN Dispatch_CarLoadMap_Order AS Y ON C.CarLoadMapNumber = Y.CarLoadMapNumber
                            LEFT JOIN CarLoadType AS E ON E.TypeCode = C.CarLoadType
                            inner join tr_cln_client X on X.cCode = Y.CustomCode
                            where " + needRules + @"
                            group by Y.TotalWeight";
            return DbHelperSQL.Query(BaseEdition.common.GetDataBaseConnStr(DBName), sql).Tables[0];
        }
    }
}
