/*
 * Serves dispatch and sales data to the phone client and pushes dispatch notifications. Two
 * lookups return open, unfinished bills assigned to a user, with an ischange flag that is "1" only
 * when GetAdminBillPick reports "True" for the Etypeid. GetBillInfo reads one bill from either the
 * contract table or the waybill table, depending on the bill type. SendMessageWltOpenBillAssign
 * first confirms an open user exists, then loads two recipient lists through a stored procedure
 * and pushes one message to each. GetBTypeDaySaleSumReport runs four grouped queries over
 * ProductIO, merges them per BTypeID into a hand-built JSON string and wraps that string with
 * CreateResult.
 */
namespace DBUtility.PhoneInterface
{
    using DBUtility;
    using Ionic.Zip;
    using Model;
    using Model.JsonClass;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Web;

    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetSendMessageEtypeInfo(DispatchUserGetBillObject model)
        {
            // The comparison is ordinal and case-sensitive, so only the exact string "True" yields
            // "1".
            string str = "0";
            if (this.bllUser.GetAdminBillPick(model.Etypeid) == "True")
            {
                str = "1";
            }
            // When Eid is null or empty no query runs and the freshly created table is returned.
            DataTable buyBillInfo = Tool.DalAC.CreateNewDataTable();
            if (!string.IsNullOrEmpty(model.Eid))
            {
                // Parameters are positional: @0 Eid, @1 UDLiveID, @2 UserID (matched against
                // AssignEtypeID), @3 Etypeid, @4 the ischange flag; TypeNumber.f_hz and
                // BillStatusType.f_YiZanTing are inlined as text.
                string strsql = "  SELECT g.*,b.Post2 as BTypePost,UDLive FROM dbo.wltDispatchUserGetBill AS g LEFT JOIN dbo.BType AS b ON g.Etypeid = b.ID AND b.EID = @0\r\n            WHERE g.id IN (\r\n                  SELECT DispatchUserGetBillID FROM dbo.wltDispatchUserGetBillDetail  AS g\r\n                             WHERE g.eid=@0 AND EOrderType='" + TypeNumber.f_hz + "' AND AssignEtypeID=@2 AND (AssignUDLiveID=@1 OR  AssignUDLiveID=0) \r\n             ) and g.eid=@0 and Etypeid =@3  and  Status!='已完成' and Status!='作废' and Status!='已删除' and Status!='" + BillStatusType.f_YiZanTing + "' and Status!='已审核' and ischange=@4 and isopen=1";
                buyBillInfo = this.bllDispatchUserGetBill.GetTabelBySql(this.bllDispatchUserGetBill.GetIMDBName(), strsql, new string[] { model.Eid, model.UDLiveID, model.UserID, model.Etypeid, str }, 0, null);
            }
            return buyBillInfo;
        }

        public override DataTable GetBillInfo(string BillTypeID, string BillID, string DBName)
        {
            int? nTimeOut = null;
            DataTable dataTable = Tool.DalAC.CreateNewDataTable();
            string SQL = string.Empty;
            // Any BillTypeID other than this exact string reads from the waybill table instead.
            if (BillTypeID == "Order_CaiGouDingDan")
            {
                SQL = "SELECT * FROM  dbo.SK_ContractMain WITH (NOLOCK) WHERE BillID = @BillID AND BillType=3";
            }
            else
            {
                SQL = "SELECT * FROM  dbo.SK_WLWayBill WITH (NOLOCK) WHERE BillID = @BillID  AND OrderType='用友出库单'";
            }
            // The using block disposes the context even if the query throws.
            using (DbContext dbContext = Tool.DbContext.Create(Tool.Config.DBConnectionString, DBName))
            {
                dataTable = Tool.DalHelp.GetTabelBySql(dbContext, SQL, new { BillID, BillTypeID }, null, nTimeOut, CommandType.Text);
            }
            return dataTable;
        }

        public override DataTable GetSendMessageDispatchInfo(DispatchUserGetBillObject model)
        {
            string str = "0";
            if (this.bllUser.GetAdminBillPick(model.Etypeid) == "True")
            {
                str = "1";
            }
            DataTable wlWayBill = Tool.DalAC.CreateNewDataTable();
            if (!string.IsNullOrEmpty(model.Eid))
            {
                // Same assignment logic as GetSendMessageEtypeInfo but with named parameters, no
                // BType join, and without excluding the f_YiZanTing status.
                string str2 = "  SELECT g.* FROM dbo.SK_WLWayBill AS g \r\n            WHERE g.id IN (\r\n                  SELECT WLWayBillID FROM dbo.SK_WLWayBillDetial  AS g\r\n                             WHERE g.eid=@Eid AND AssignEtypeID=@AssignEtypeID AND (AssignUDLiveID=@AssignUDLiveID OR  AssignUDLiveID=0) \r\n             ) and g.eid=@Eid and Etypeid =@Etypeid  and  Status!='已完成' and Status!='作废' and Status!='已删除' and Status!='已审核' and ischange=@ischange and isopen=1";
                wlWayBill = this.bllDispatchUserGetBill.GetTabelBySql(this.bllDispatchUserGetBill.GetIMDBName(), str2, new { Eid = model.Eid, AssignUDLiveID = model.UDLiveID, AssignEtypeID = model.UserID, Etypeid = model.Etypeid, ischange = str }, 0, "");
            }
            return wlWayBill;
        }

        public override void SendMessageWltOpenBillAssign(SendMessageOpenBill model)
        {
            // Single quotes are doubled because both values are interpolated into quoted SQL
            // literals in the count query below.
            string eid = (model.Eid ?? "").Replace("'", "''");
            string udLiveId = (model.UDLiveID ?? "").Replace("'", "''");
            // Returns without sending anything unless at least one open user of the enterprise is
            // live on this UDLiveID and also appears in the chat relation table.
            if (Convert.ToInt32(this.bllUser.GetModelBySql($"select count(1) as HaveUser from T_UserEnterPriseRelation as ur where isopen=1 and ur.EID='{eid}' and ur.Etypeid in (select etypeid from UserLiveInfo where UDLiveID='{udLiveId}' and status='正常') and etypeid in (SELECT etypeid from IMData.dbo.T_ChatEnterpriseUserRelation where eid='{eid}') ").HaveUser) <= 0)
            {
                return;
            }
            // assignEtypeID always ends up as either model.Etypeid or "0", so the whitespace check
            // below fails only when the pick flag is "True" and Etypeid itself is blank.
            string assignEtypeID = "";
            if (this.bllUser.GetAdminBillPick(model.Etypeid) == "True")
            {
                assignEtypeID = model.Etypeid;
            }
            else
            {
                assignEtypeID = "0";
            }

            if (!string.IsNullOrWhiteSpace(assignEtypeID))
            {
                // The procedure receives this SQL text as a string value for @etypeids; its inner
                // @eid and @udliveid placeholders are not bound by this call.
                string strSql = "select etypeid from   T_ChatEnterpriseUserRelation where eid=@eid and [isOpen]=1 and Etypeid in (SELECT [Etypeid] FROM [T_UserEnterPriseRelation] where [EID]=@eid and IsAdmin=1 and [UdliveId]=@udliveid and [isOpen]=1)";
                var ds1 = this.bllEnterpriseIM.GetTabelBySql(this.bllEnterpriseIM.GetIMDBName(), "ERP_V3_II_Message_GetListByModelMsg", new TableParameter[]
                        {
                            new TableParameter("@eid", model.Eid,DbType.String),
                            new TableParameter("@udliveid", model.UDLiveID,DbType.String),
                            new TableParameter("@etypeids", strSql,DbType.String),
                        });
                // Identical to strSql except it drops IsAdmin=1, so ds2 covers every open user on
                // the live ID while ds1 covers only admins.
                string strSql2 = "select etypeid from   T_ChatEnterpriseUserRelation where eid=@eid and [isOpen]=1 and Etypeid in (SELECT [Etypeid] FROM [T_UserEnterPriseRelation] where [EID]=@eid and [UdliveId]=@udliveid and [isOpen]=1)";
                var ds2 = this.bllEnterpriseIM.GetTabelBySql(this.bllEnterpriseIM.GetIMDBName(), "ERP_V3_II_Message_GetListByModelMsg", new TableParameter[]
                        {
                            new TableParameter("@eid", model.Eid,DbType.String),
                            new TableParameter("@udliveid", model.UDLiveID,DbType.String),
                            new TableParameter("@etypeids", strSql2,DbType.String),
                        });
                // One SendMessageXG instance sends both pushes; ds1 receives the fixed "new
                // dispatch bill" message built here.
                SendMessageXG smxg = new SendMessageXG();
                //发送消息给指派负责人
                SendMessageXG.SendMessageDispatchModel tempSendMessageObj = new SendMessageXG.SendMessageDispatchModel();
                tempSendMessageObj.Type = "TDD";//消息类型
                tempSendMessageObj.Action = "1"; //等于1 表示接受新的调度单 
                tempSendMessageObj.Name = "你有一张新的调度单";//接受消息的提示
                tempSendMessageObj.code = "007"; //消息类别
                tempSendMessageObj.plat = "Wltworld_Dispath"; //发送的客服端
                tempSendMessageObj.user = model.Etypeid;//等于调度单新增人员
                tempSendMessageObj.eid = model.Eid;//等于eid
                tempSendMessageObj.BillID = model.BillID;//等于单据的ID
                tempSendMessageObj.UDLiveID = model.UDLiveID;
                tempSendMessageObj.doUrl = "";
                smxg.Sendpush(ds1, tempSendMessageObj);

                //调度负责人
                tempSendMessageObj = this.bllSendMessageXG.ModelToModel2(model);
                tempSendMessageObj.doUrl = "";
                smxg.Sendpush(ds2, tempSendMessageObj);
            }
        }

        public override DataTable GetBTypeDaySaleSumReport(GetBTypeDaySaleModel back)
        {
            //构建条件
            string where = "";
            string StrBTypeID = "";
            //堂食销售条件
            string day = TransactSQLInjection.SafeTransactSQlString(back.day);
            where = BillLogic.CreateWhere(where, @"  AND datediff(dd,d.DateOfHappen,'" + day + "')=0", back.day, "单据日期");
            StrBTypeID = BillLogic.CreateWhere(StrBTypeID, @" and bt.ClassifyID=@0", back.StrBTypeID, "往来单位分类");

            // Only a blank flag is looked up, and the looked-up value is written back into the
            // request object.
            if (string.IsNullOrWhiteSpace(back.isNewVersion))
            {
                back.isNewVersion = this.bllKuCun.NewVersionIsShow(back.Eid);//表头是否显示往来单位
            }
            if (back.isNewVersion == "1")
            {
                where = BillLogic.CreateWhere(where, @" and d.BTypeID=@0", back.BTypeID, "往来单位");
            }
            if (string.IsNullOrWhiteSpace(back.noWltIsNewVersion))
            {
                back.noWltIsNewVersion = this.bllKuCun.NoWltNewVersionIsShow(back.Eid);//表头是否显示往来单位
            }
            // BTypeID is used as a classification filter only when the caller supplied no explicit
            // StrBTypeID.
            if ((back.noWltIsNewVersion == "1") && string.IsNullOrWhiteSpace(back.StrBTypeID))
            {
                StrBTypeID = BillLogic.CreateWhere(StrBTypeID, @" and bt.ClassifyID=@0", back.BTypeID, "往来单位");
            }
            // The combined filter text is appended to all four queries below, so their BTypeID
            // groups come from the same row set.
            StrBTypeID = StrBTypeID + " " + where;
            //获取所有消费人数
            string SQL = @"select data.BTypeID,data.Name,count(*) as BTypeSum from (SELECT  DISTINCT  b.Name,  d.BTypeID 
FROM  dbo.ProductIO AS d WITH ( NOLOCK ) 
LEFT OUTER JOIN wltProduct AS c ON d.ProductID = c.ID
LEFT OUTER JOIN BType AS b ON d.BTypeID = b.ID
LEFT JOIN dbo.BTypeIndex AS bt ON d.BTypeID = bt.BTypeID 
WHERE  d.Eid=@0 and b.Name <> @1    AND AuditState != @2  AND d.Etypeid = @3 and d.BType=@4 " + StrBTypeID + ") as data GROUP BY data.BTypeID,data.Name";
            // Parameters are positional: @0 Eid, @1 the default BType name excluded, @2 the void
            // status excluded, @3 etypeId, @4 the retail unit type.
            DataTable dataTable = this.bllKuCun.GetBySql(SQL, new string[] { back.Eid, this.bllBType.DefaultBTypeValue, BillStatusType.f_ZuoFei, back.etypeId, BillUnitType.LingShouDanWei }, 0, null);
            //获取产品数
            SQL = @"SELECT  d.BTypeID ,count(DISTINCT c.ID) AS ProductGoodsSum
FROM  dbo.ProductIO AS d WITH ( NOLOCK ) 
LEFT OUTER JOIN wltProduct AS c ON d.ProductID = c.ID
LEFT OUTER JOIN BType AS b ON d.BTypeID = b.ID
LEFT JOIN dbo.BTypeIndex AS bt ON d.BTypeID = bt.BTypeID 
WHERE  d.Eid=@0 and b.Name <> @1    AND AuditState != @2  AND d.Etypeid = @3 and d.BType=@4 " + StrBTypeID + "  group by d.BTypeID";
            DataTable productGoodsTable = this.bllKuCun.GetBySql(SQL, new string[] { back.Eid, this.bllBType.DefaultBTypeValue, BillStatusType.f_ZuoFei, back.etypeId, BillUnitType.LingShouDanWei }, 0, null);
            //获取商品总数
            SQL = @"SELECT  d.BTypeID ,  sum(d.Quantity) AS AllproductQuantity
FROM  dbo.ProductIO AS d WITH ( NOLOCK ) 
LEFT OUTER JOIN wltProduct AS c ON d.ProductID = c.ID
LEFT OUTER JOIN BType AS b ON d.BTypeID = b.ID
LEFT JOIN dbo.BTypeIndex AS bt ON d.BTypeID = bt.BTypeID 
WHERE  d.Eid=@0 and b.Name <> @1    AND AuditState != @2  AND d.Etypeid = @3 and d.BType=@4 " + StrBTypeID + " GROUP BY d.BTypeID";
            DataTable quantityTable = this.bllKuCun.GetBySql(SQL, new string[] { back.Eid, this.bllBType.DefaultBTypeValue, BillStatusType.f_ZuoFei, back.etypeId, BillUnitType.LingShouDanWei }, 0, null);
            //获取商品总金额
            SQL = @"SELECT  d.BTypeID ,sum(round(d.Quantity*d.OriginalTaxPrice, 2)) as Total_MainTotal_Sum
FROM  dbo.ProductIO AS d WITH ( NOLOCK ) 
LEFT OUTER JOIN wltProduct AS c ON d.ProductID = c.ID
LEFT OUTER JOIN BType AS b ON d.BTypeID = b.ID
LEFT JOIN dbo.BTypeIndex AS bt ON d.BTypeID = bt.BTypeID 
WHERE  d.Eid=@0 and b.Name <> @1    AND AuditState != @2  AND d.Etypeid = @3 and d.BType=@4 " + StrBTypeID + " GROUP BY d.BTypeID";
            DataTable amountTable = this.bllKuCun.GetBySql(SQL, new string[] { back.Eid, this.bllBType.DefaultBTypeValue, BillStatusType.f_ZuoFei, back.etypeId, BillUnitType.LingShouDanWei }, 0, null);
            // This string is embedded unquoted as the "shop" value, so it must already be valid
            // JSON.
            string selectorShopString = this.GetSelectorShopString(back.Eid, back.etypeId);
            StringBuilder previous = new StringBuilder();
            previous.Append("[");
            // For each customer row, each of the other three tables is filtered to the matching
            // BTypeID; when a table has no match its value stays 0.
            foreach (DataRowView rowView in dataTable.DefaultView)
            {
                decimal productQuantity = 0M;
                string[] filterParts = new string[] { "BTypeID='", rowView["BTypeID"].ToString(), "'" };
                quantityTable.DefaultView.RowFilter = string.Concat(filterParts);
                if (quantityTable.DefaultView.Count > 0)
                {
                    productQuantity = Convert.ToDecimal(quantityTable.DefaultView.GetItem<string>("AllproductQuantity", "-1"));
                }
                // The filter is cleared after each lookup so the views are left unfiltered once
                // the loop ends.
                quantityTable.DefaultView.RowFilter = "";
                int productGoodsSum = 0;
                filterParts = new string[] { "BTypeID='", rowView["BTypeID"].ToString(), "'" };
                productGoodsTable.DefaultView.RowFilter = string.Concat(filterParts);
                if (productGoodsTable.DefaultView.Count > 0)
                {
                    productGoodsSum = Convert.ToInt32(productGoodsTable.DefaultView.GetItem<string>("ProductGoodsSum", "-1"));
                }
                productGoodsTable.DefaultView.RowFilter = "";
                decimal totalAmount = 0M;
                filterParts = new string[] { "BTypeID='", rowView["BTypeID"].ToString(), "'" };
                amountTable.DefaultView.RowFilter = string.Concat(filterParts);
                if (amountTable.DefaultView.Count > 0)
                {
                    totalAmount = Convert.ToDecimal(amountTable.DefaultView.GetItem<string>("Total_MainTotal_Sum", "-1"));
                }
                amountTable.DefaultView.RowFilter = "";
                // Every value is written as a JSON string; ShopID and ShopName are always empty,
                // the goods count uses f0, and quantity and amount use f2 (12.5 becomes "12.50").
                previous.Append("{\"TypeID\": \"" + rowView["BTypeID"].ToString() + "\", \"TypeName\": \"" + rowView["Name"].ToString() + "\", \"TypeSum\": \"" + rowView["BTypeSum"].ToString()
                    + "\"");
                previous.Append(",\"ShopID\": \"\",");
                previous.Append("\"ShopName\": \"\", \"ProductGoodsSum\": \"" + Convert.ToDecimal(productGoodsSum).ToString("f0") + "\", ");
                previous.Append("\"productQuantity\": \"" + Convert.ToDecimal(productQuantity).ToString("f2") + "\", ");
                previous.Append("\"TypeTotalAmout\": \"" + Convert.ToDecimal(totalAmount).ToString("f2") + "\"},");
            }
            // This removes the trailing comma after the last object; with no rows the last
            // character is '[', so the header becomes "[]".
            if (previous[previous.Length - 1] == ',')
            {
                previous.Remove(previous.Length - 1, 1);
            }
            previous.Append("]");
            // chuCun is always emitted as an empty array.
            StringBuilder chuCunBuilder = new StringBuilder();
            chuCunBuilder.Append("[");
            chuCunBuilder.Append("]");
            // The result has the shape {"header": [...], "chuCun": [], "shop": ...} and is
            // returned with result code "0".
            string str = "{\"header\": " + previous.ToString() + ",\"chuCun\": " + chuCunBuilder.ToString() + ",\"shop\": " + selectorShopString + "}";
            return BasePhoneInterface.CreateResult("0", str);
        }
    }
}
