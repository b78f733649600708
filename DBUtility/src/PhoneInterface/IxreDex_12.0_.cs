/*
 * Runs phone-interface database work for IxreDex_12_0 against SqlHelper.LocalSqlServer: it marks a
 * checked bill as printed, reads sign details into three lists, and lists day sales by product.
 * Each method gets per-user table names from the TB.*.GetTabName helpers, builds the SQL text
 * around them, and binds the request values as SqlParameters. GetSignDetailBySignID builds one
 * inner query and wraps it in three outer selects that differ only in their Flag filter, so each
 * list is a separate round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override bool SubmitGraspBillPrintSuccess(Model.JsonClass.SubmitGraspBillPrintSuccess model)
        {
            // The user id is parsed as an integer, with 0 as the fallback passed to StrToInt, and
            // padded to eight digits, so "42" becomes "00000042".
            string UserID = Utils.StrToInt(Utils.ObjToStr(model.UserID), 0).ToString("00000000");

            string table = TB.TB_CheckBill.GetTabName(UserID);
            // The correlated subquery keeps only bills whose FilialeId is the Guid of a
            // TB_ClientManage row with the same bill type and customer id, and whose ShortName or
            // ClientID equals the given name; the order number must also match.
            string strSql = @"update "+table+@" set PrinterIsSuccess=1 where FilialeId in
(select Guid from TB_ClientManage where " + table + @".BillType=TB_ClientManage.BillTypeValue and " + table + @".CustomerID=TB_ClientManage.ClientID and 
((TB_ClientManage.ShortName=@CustomerName) or (TB_ClientManage.ClientID=@CustomerName))) and Number=@OrderNum";

            SqlParameter[] parameters =
            {
                new SqlParameter("@CustomerName", Utils.ObjToStr(model.CustomerName)),
                new SqlParameter("@OrderNum", Utils.ObjToStr(model.OrderNum))
            };

            // The result is true when the update reports a nonzero count, so a name or order
            // number that matches no bill gives false.
            return SqlHelper.ExecuteNonQuery(SqlHelper.LocalSqlServer, CommandType.Text, strSql, parameters) != 0;
        }

        public override RALMEVEL.HashObject.HashObject GetSignDetailBySignID(Model.JsonClass.GetSignDetailBySignID model)
        {
            RALMEVEL.HashObject.HashObject hash = new RALMEVEL.HashObject.HashObject();

            string condition = "";
            //名称
            string clientName = Utils.ObjToStr(model.CustomerName);
            // The name's length picks the filter: exactly eight characters is matched against
            // ClientID (for example "AB123456"), longer names against ClientName or ShortName, and
            // shorter or empty names add no customer filter.
            if (Utils.ObjToInt(clientName.Length) == 8)
            {
                //编码
                condition = condition + " and (右表.ClientID=@CustomerName)";
            }

            if (Utils.ObjToInt(clientName.Length) > 8)
            {
                //全名
                condition = condition + " and ((右表.ClientName =@CustomerName) or (右表.ShortName =@CustomerName))";
            }
            
            string saveName = Utils.ObjToStr(model.SaveName);
            if (saveName != "")
            {
                // The surrounding percent signs come from GetSignDetailParameters, so this is a
                // substring match on VoucherNumber.
                condition = condition + " and (右表.VoucherNumber like @SaveName)";
            }


            // 左表 groups the flux rows for @Guid and builds GatherList with FOR XML PATH as
            // comma-joined items; STUFF removes the leading comma. 右表 is the same flux table,
            // left-joined on Guid, and every row carries the constant Flag 0.
            string strWhere = String.Format(@"select 右表.Guid,0 as State,0 as Flag ,左表.GatherList, 右表.VoucherNumber,右表.Date, 右表.CustomerName,右表.ClientID,右表.ShortName,右表.InvoicesName,
右表.InvoicesCode,右表.Money, 右表.Operator,右表.Remarks, 左表.VoucherDetailsRemark from
(select FluxGuid,STUFF((select ',' + FluxGatheringBillID +'|'+ ToBeVerificationAmount+'|'+ClientAccount from (
select max(FluxGuid) as FluxGuid,'SJ' as PType from {0} where FluxGuid=@Guid group by FluxGuid
union all
select max(FluxGuid) as FluxGuid,'WF' as PType from {1} where FluxGuid=@Guid group by FluxGuid
) left_show where y.FluxGuid=left_show.FluxGuid FOR XML path('')),1,1,'') AS GatherList,VoucherDetailsRemark from {2} as y where FluxGuid=@Guid group by FluxGuid,VoucherDetailsRemark) as 左表
left join {4} as 右表 on 左表.FluxGuid=右表.Guid where 0=0 {3}", TB.TB_ClearingDetail.GetTabName(model.UserID)
    , TB.TB_ClearingMoneyDetail.GetTabName(model.UserID), TB.TB_ClearingFlux.GetTabName(model.UserID), condition
    , TB.TB_ClearingFlux.GetTabName(model.UserID));

            // The ls list takes rows whose Flag equals either Query_lsState or Query_allState,
            // limited by IntPageMaxRow(10).
            string strSql = String.Format("select top {2} {0} \r\n  from ({1}) 左表 where 0=0 and (Flag={5} or Flag={4})", "*",
                strWhere, Utils.IntPageMaxRow(10), condition, Utils.Query_allState, Utils.Query_lsState);
            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.LocalSqlServer, CommandType.Text, strSql, GetSignDetailParameters(clientName, saveName));
            // Only the first ten rows are hashed even if the TOP limit allowed more: 15 rows give
            // 10 entries, and 7 rows give all 7.
            if (dt.Rows.Count > 10)
            {
                hash.Add("lsList", Utils.HashDataTable(dt, 0,10));
            }
            else
            {
                hash.Add("lsList", Utils.HashDataTable(dt, 0,dt.Rows.Count));
            }


            // The wf list uses the same inner query filtered to Query_wfState, and is also cut to
            // ten rows below.
            strSql = String.Format("select top {2} {0} \r\n  from ({1}) 左表 where 左表.Flag={3}", "*",
    strWhere, Utils.IntPageMaxRow(10), Utils.Query_wfState, condition);
            dt = SqlHelper.ExecuteDataTable(SqlHelper.LocalSqlServer, CommandType.Text, strSql, GetSignDetailParameters(clientName, saveName));
            if (dt.Rows.Count > 10)
            {
                hash.Add("wfList", Utils.HashDataTable(dt, 0, 10));
            }
            else
            {
                hash.Add("wfList", Utils.HashDataTable(dt, 0, dt.Rows.Count));
            }
            strSql = String.Format("select top {2} {0} \r\n  from ({1}) 左表 where 左表.Flag={3}", "*",
    strWhere, Utils.IntPageMaxRow(10), Utils.Query_xsState, condition);
            dt = SqlHelper.ExecuteDataTable(SqlHelper.LocalSqlServer, CommandType.Text, strSql, GetSignDetailParameters(clientName, saveName));
            // Unlike the other two lists, the xs rows are hashed without a ten-row cut, so only
            // the TOP limit bounds them.
            hash.Add("xsList", Utils.HashDataTable(dt));
            return Utils.HashResult(Utils.WSResult成功_1, Utils.WSResult成功CN, "", "", hash);
        }

        /// <summary>
        /// A new array is built for each query, so the three executions never share SqlParameter
        /// objects. A null client name becomes an empty string.
        /// </summary>
        private static SqlParameter[] GetSignDetailParameters(string clientName, string saveName)
        {
            return new SqlParameter[]
            {
                new SqlParameter("@CustomerName", clientName ?? ""),
                new SqlParameter("@SaveName", "%" + saveName + "%")
            };
        }

        public override DataTable GetDaySaleList(Model.JsonClass.GetDaySalePTypeList model)
        {
            string Field = String.Empty;
            // The product type sets the price columns: 高拨 also gets RetailMoney, while 盛风 and
            // every other type get only UnitPrice and WholesaleMoney.
            string pType = GetPType(model.UserID);
            if (pType == 高拨)
            {
                Field = "TB_SaleOut.UnitPrice,TB_SaleOut.WholesaleMoney,TB_SaleOut.RetailMoney,";
            }
            else if (pType == 盛风)
            {
                Field = "TB_SaleOut.UnitPrice,TB_SaleOut.WholesaleMoney,";
            }
            else
            {
                Field = "TB_SaleOut.UnitPrice,TB_SaleOut.WholesaleMoney,";
            }
            //业务员
            string operatorV = Utils.ObjToStr(model.Operator);
            List<SqlParameter> parameters = new List<SqlParameter>();
            // The product filter is always applied. An empty search text becomes "%%", which
            // matches every non-null name or encoding.
            string condition = "(tb_ptype.name like @PName or tb_ptype.encoding like @PName)";
            parameters.Add(new SqlParameter("@PName", "%" + Utils.ObjToStr(model.PNameOrEncodingName) + "%"));
            if (operatorV != "")
            {
                condition = condition + " and TB_CheckBill.Operator = @Operator";
                parameters.Add(new SqlParameter("@Operator", operatorV));
            }
            // Field is placed at {0}, before the customer columns. The product table is joined
            // where the first eight characters of GoodsCode equal its encoding, and rows with zero
            // Quantity are excluded.
            string strWhere = String.Format(@"
select {0} head.CustomerID,head.ShortName,TB_ptype.Name as PName,TB_ptype.Encoding as PEncoding,TB_SaleOut.GoodsCode,TB_SaleOut.KeepCode left join [" + TB.TB_ptype.GetTabName(model.UserID) + "] tb_ptype on left(TB_SaleOut.GoodsCode, 8) = tb_ptype.encoding and[BillID] = @FluxGuid and TB_SaleOut.Quantity <> 0 and(" + condition + ")", Field);

            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.LocalSqlServer, CommandType.Text, strWhere, parameters.ToArray());
            return dt;
        }
    }
}
