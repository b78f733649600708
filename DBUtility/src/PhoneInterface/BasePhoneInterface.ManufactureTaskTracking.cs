/*
 * Reads manufacturing and tracking data for the phone interface by calling the stored procedure
 * Get_J_PhoneInterface on the ERP connection with an action name, the user code and, for every
 * call except the bill-body query, a prepared SQL text in @sysWhere. GetPTypeCostPriceData and
 * GetBTypeVisitDetailData build that text themselves, doubling single quotes in request and row
 * values before placing them inside quoted literals. GetBTypeVisitDetailData first fetches the
 * tracking rows and then makes several more procedure calls for each row, folding each row's
 * results into one dictionary, so the number of round trips grows with the row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Model.JsonClass;
using DBUtility;
using DAL;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using Maticsoft.DBUtility;

namespace DBUtility.PhoneInterface {
    public abstract partial class BasePhoneInterface {
        /// <summary>
        /// Only the action name and Model.user_code are sent, so no other field of the model
        /// affects what this method asks the procedure for.
        /// </summary>
        public DataTable GetManufactureTaskBillQueryOfBillBody(GetManufactureTaskBillQueryOfBillBody Model)
        {
            SqlParameter[] parameter = { 
                                        new SqlParameter("@action", "GetManufactureTaskBillQueryOfBillBody"),
                                        new SqlParameter("@user_code",Model.user_code),
                                        };
            string sql = "Get_J_PhoneInterface";
            return SqlHelper.ExecuteSpDataTable(SqlHelper.connectionStringERP, sql,parameter);
        }

        public DataTable GetPTypeCostPriceData(GetPTypeCostPriceData Model)
        {
            string sqlWhere = "";
            // The match with "ALL" is an exact, case-sensitive comparison, so "all" or "All" is
            // treated as a product name and filtered on like any other value.
            if (Convert.ToString(Model.P_name).Equals("ALL"))
            {
              // With "ALL" the fragment carries only the ordering, so no P_name restriction is
              // passed.
              sqlWhere  = string.Format("order by a.Sys_id asc");
            }else          
            {
               // Quotes are doubled before the name is put in the literal, for example O'Neil
               // becomes and a.P_name = 'O''Neil' order by a.Sys_id asc.
               sqlWhere= string.Format("and a.P_name = '{0}' order by a.Sys_id asc",
                    Convert.ToString(Model.P_name).Replace("'", "''"));
            }
            return SqlHelper.ExecuteSpDataTable(SqlHelper.connectionStringERP, "Get_J_PhoneInterface", 
                new SqlParameter("@action", "GetPTypeCostPriceData"),
                new SqlParameter("@user_code", Model.user_code),
                new SqlParameter("@sysWhere", sqlWhere));
                
        }


        /// <summary>
        /// 获取追踪表，流程数据
        /// </summary>
        public List<Dictionary<string, object>> GetBTypeVisitDetailData(GetBTypeVisitDetailData model, ref int count)
        {
            // One dictionary is added per tracking row, so the list is empty when the first query
            // returns nothing.
            List<Dictionary<string, object>> returnData = new List<Dictionary<string, object>>();
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            string strSql = "";
            string strSql1 = "";
            // Turns a cell or value into text for a quoted SQL literal: a null result from
            // Convert.ToString becomes an empty string and each single quote is doubled, so a
            // value A'1 is written as A''1.
            Func<object, string> sqlValue = v => (Convert.ToString(SqlGetString(v)) ?? "").Replace("'", "''");
            int stockState = 0;
            // When StockState is missing or not an integer, TryParse fails, stockState stays 0 and
            // hasStockState is false, so the state filter argument below becomes an empty string
            // instead of filtering on state 0.
            bool hasStockState = int.TryParse(model.StockState, out stockState);
            // && binds tighter than ||, so this reads M_ID == 5 || (M_ID == 1 && StockNo empty).
            // For example M_ID 1 with StockNo "A1" adds no extra V_Type fragment, while M_ID 5
            // adds it whatever StockNo holds.
            if (model.M_ID.ToDecimal() == 5 || (model.M_ID.ToDecimal() == 1 ? true : false) && string.IsNullOrEmpty(model.StockNo))
            {
                // The five pieces are joined with no separator into one fragment, which
                // string.Format later inserts at both {0} positions, in the @table fill and in the
                // final where clause. Text passed as a Format argument is copied as is, so the
                // '{0}' inside it is not replaced.
                string[] sqlformat = new string[5];
                sqlformat[0] = "and (V_Type='{0}' or ";
                sqlformat[1] = " n.S_Type=";
                sqlformat[2] = " to_Zz=";
                sqlformat[3] = " isnull(n.S_Type,0)";
                sqlformat[4] = "-1)";
                strSql = string.Join("", sqlformat);
            }
            // Placeholders: {0} is strSql, {1} is ConstantProduce.V_Type回收, used both as the bill
            // number for @stockid and as the warehouse name, {2} is the IsReturn fallback, {3} is
            // an empty string so the select has no row limit from it, {4} restricts StockNo by
            // prefix with quotes doubled, and {5} adds the state filter. For example StockNo "W'1"
            // gives and a.StockNo like 'W''1%', and StockState "2" gives and (a.State=2 and
            // isnull(ICStockBill.FStatus,3)=3).
            string sql = string.Format(@"declare @stockid decimal;declare @top varchar(20); declare @table table (S_Type int);
               if '{1}' ='' select @stockid=0 else select @stockid=(select top 1 FID from ICStockBill where FBillNo = '{1}'); 
               select @top = case when @stockid<>0 then '' else 'top(10)' end;
               insert into @table select distinct(S_Type) from Way_V_Type where V_Type not in (4) {0}       
               select {3} a.SysPackageId, m.LookUpValueStr+'('+convert(nvarchar(10),A.vt)+')' V_Type,a.StockCode, a.Creator, a.CreateTime, a.PlanEndTime,a.C_ScrapStockGuid,
                              b.StockSernoName1,a.StockNo,b.StockSerno,b.StockQty, mi.fitemid,
                             (CASE WHEN a.PrintStatus=1 THEN '已打印' else '未打印' END) AS PrintCus, 
			                 (CASE WHEN ISNULL(a.IsGenerate, -1) = 1 and a.pid  in(-1,0) THEN '是' WHEN ISNULL(a.IsGenerate, -1) = 0 and a.pid  in(-2,0) THEN '是' WHEN ISNULL(a.IsGenerate, -1)  in(-1,-2) THEN '否' ELSE '/' END) AS IsGenerate,
                             dbo.F_GetNeedPackage(a.SysPackageId) AS NeedPackage,
                             (CASE WHEN a.I_POperation = -1 and w1.S_Type = 1 THEN '等待配置工艺' 
									WHEN a.I_POperation = -1   THEN w1.S_WayName
									WHEN P_ParentSelStockId>0 THEN '包装'
									ELSE dbo.F_GetWaySvr(a.SON,a.I_POperation,a.V_Type) END) AS WaySvr,     
                             a.V_PrevStockSernoName, dbo.F_Get_MemberName(a.OPerator) OPerator, a.OPerateTime, 
                             (CASE WHEN isnull(w1.S_Type,0) = 3 or isnull(a.Pid,0) =-3 THEN  'NA' ELSE isnull(dbo.F_Get_MemberName(w3.MemberId),dbo.F_GetDeptNameById( w.DepartmentId)) END) AS StayCus,
                              ISNULL(IsReturn,'{2}') IsReturn,dbo.F_ReturnReason(a.SysStockID) as IsReturnMark,IsGeneretedBarCode,
                              isnull(stockqty,0)-CONVERT(INT,isnull(sfinishQty,'0')) as residuecount,
                              (select COUNT(1) from ICStockBill where FBillNo=StockCode+StockSerno+'001') as num,
		                         StockQty-CONVERT(INT,isnull(sfinishQty,'0')) as StockQty,
                              m.LookUpValueStr+'('+convert(nvarchar(10),a.vt)+')' StockSvr,
                              m.LookUpValueStr+'('+convert(nvarchar(10),a.vt)+')' State,
                              m.LookUpValueStr+'('+convert(nvarchar(10),a.vt)+')' BackReasons
                              ,C_ScrapStockGuid,isc.FStatus,he.FTel,he.F_112
                              from dbo.Way_Stock a with(nolock)
                              left join (select StockSernoName1,StockNo,StockSerno,StockQty,SysStockId from dbo.Way_StockSerno WITH(NOLOCK)) b on a.StockNo = b.StockNo and a.StockSerno = b.StockSerno
                              left join Way_WayTable w on a.C_Station = w.WayTableGuid
                              left join Way_Way w1 on w1.WayGuid = a.V_Work
                              left join Way_WayTable w2 on a.C_NextStation = w2.WayTableGuid
                              left join Way_BillPersonnel w3 on w3.SysStockID = a.SysStockID and w3.OperationNo = a.I_POperation and w3.BillNo=a.StockNo
                              left join (select * from DBGongDanInterface)mi on mi.FtranType in(101,102,106) and  mi.FSrcbillno=a.StockCode+a.StockSerno
                              left join @table n on a.V_Type in(6,7,9) and n.S_Type=1 
                              left join @table n1 on a.V_Type in(8) and n.S_Type=2  
                              left join @table n2 on a.V_Type in(10) and(n2.S_Type=3  or n1.S_Type=1) 
                              left join ICStockWarehouse WITH(NOLOCK) on a.crkid=ICStockWarehouse.FItemID
                              left join RPoInstockBill b2 with(nolock) on a.crkid=b2.FInstockID and b2.FDetailID=a.SysStockID 
                              left join ICStockBillEntry WITH(NOLOCK) on b2.FROB=ICStockBillEntry.FROB and ICStockBillEntry.FInterID =b2.FROB and ICStockBillEntry.FEntryID=1
                              left join ICStockBill WITH(NOLOCK) on  ICStockBill.FBillNo=a.StockCode+a.StockSerno+'001' and ICStockBill.FClassTypeID =1000002 and (a.StockQty=b.StocKQty or a.PQty=1)
                              left join (select sum(FQty) as sfinishQty,FItemNo from ICStockBill WITH(NOLOCK) left join ICStockBillEntry on ICStockBillEntry.FInterID=ICStockBill.FInterID  
                              where ICStockBill.FClassTypeID in(1000002) and FMarketingStyle=12 group by FItemNo)ICStockBillEntry
                              on mi.FNote=ICStockBillEntry.FItemNo
                              left join ICStockBill isc on isc.FBillNo=C_ScrapStockGuid
                              left join (select fstatus,fitemid from t_icitem)hee on hee.fitemid=mi.fitemid
                              left join (select F_112,FItemID from t_ICItemCustom)he on he.fitemid=mi.fitemid
                              left join LookUpValue m on (case when a.atype =1 and a.vt=3 then 6 else a.vt end)=m.FValue and m.DataGroupId='DataGroup.Produce.Stock.V_Type'
                              where a.State=1 and a.intflag=0 and  (b.StockQty is not null or a.PloadType = 1) and ((ICStockWarehouse.FName='{1}' or '{1}' ='') or w1.S_Type in(1,2,6)) {0}   {4}  {5}
                              group by a.SysPackageId, m.LookUpValueStr+'('+convert(nvarchar(10),A.vt)+')',a.StockCode,IsGenerate,IsReturn,IsReturnMark, isc.FStatus, he.FTel, he.F_112,
                             mi.fitemid,PrintStatus,IsGeneretedBarCode, a.Creator, a.CreateTime, a.PlanEndTime,C_ScrapStockGuid,a.StockNo,StockQty,stockqty,sfinishQty,ICStockBill.fbillno,
                             b.StockSernoName1,b.StockSerno,b.StockQty, 
                             a.pid,a.SON,a.I_POperation,w.DepartmentId,w1.S_Type,w1.S_WayName,w3.MemberId,a.V_PrevStockSernoName,a.OPerator,a.OPerateTime,a.V_Type,m.LookUpValueStr,a.vt,
                             n.S_Type,w2.DepartmentId,P_ParentSelStockId,a.SysStockId,a.StockSvr,a.State,m.LookUpValueStr  order by a.CreateTime desc",strSql,ConstantProduce.V_Type回收,ConstantProduce.退回原因, "", (string.IsNullOrEmpty(model.StockNo) ? "" : string.Format(" and a.StockNo like '{0}%'", model.StockNo.Replace("'", "''"))), (hasStockState ? string.Format(" and (a.State={0} and isnull(ICStockBill.FStatus,3)=3)", stockState) : ""));
            // The whole assembled SQL text is handed to the procedure in @sysWhere together with
            // the action name and user code.
            DataTable dtData = SqlHelper.ExecuteSpDataTable(SqlHelper.connectionStringERP, "Get_J_PhoneInterface",
             new SqlParameter("@action", "GetBTypeVisitDetailData"), new SqlParameter("@user_code", model.user_code), new SqlParameter("@sysWhere", sql));
            // count is written only when rows came back; with no rows the caller's value in the
            // ref parameter is left unchanged.
            if (dtData.Rows.Count>0)
            {
                count = dtData.Rows.Count;
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    // Reset for each row so the serial list of one StockNo does not carry into the
                    // next dictionary.
                    strSql1 = "";
                    // Lists the distinct serial numbers stored under this row's StockNo, with
                    // quotes in the value doubled.
                    string sqlserno = "select distinct StockSerno from Way_StockSerno WITH(NOLOCK) where StockNo='" + sqlValue(dtData.Rows[i]["StockNo"]) + "'";
                    DataTable dtData1 = SqlHelper.ExecuteSpDataTable(SqlHelper.connectionStringERP, "Get_J_PhoneInterface", new SqlParameter("@action", "GetBTypeVisitDetailData"), new SqlParameter("@user_code", model.user_code), new SqlParameter("@sysWhere", sqlserno));
                    // The list is built only when there are at least two serials; with one or
                    // none, StockNo1 ends up empty. For example serials 01 and 02 give "01,02,"
                    // here, trimmed to "01,02" when stored.
                    if (dtData1.Rows.Count > 1)
                    {
                        for (int j = 0; j < dtData1.Rows.Count; j += 1)
                        {
                            strSql1 += SqlGetString(dtData1.Rows[j]["StockSerno"]) + ",";
                        }
                    }

                    // This result is read only for its row count, which decides below which of the
                    // two step-history queries is sent for this row.
                    DataTable dtCell = SqlHelper.ExecuteSpDataTable(SqlHelper.connectionStringERP, "Get_J_PhoneInterface",
                    new SqlParameter("@action", "GetBTypeVisitDetailDataCell"), 
                    new SqlParameter("@user_code", model.user_code),
                    new SqlParameter("@sysWhere", SqlGetString(dtData.Rows[i]["FBillNo"])));

                    // Groups the serial-number log entries of this StockNo and StockSerno by
                    // S_Category; for category '5' it sums FQty, otherwise FALLQty, and FNote
                    // holds the entry count. It can return more than one row, and only the first
                    // one is read when the dictionary is filled.
                    string sqlICStockBillEntry = "select  case w.S_Category WHEN '5' THEN ISNULL(SUM(ISNULL(s.FQty,0)),0) ELSE  ISNULL(SUM(ISNULL(s.FALLQty,0)),0) END FALLQty,count(1) FNote from WayPers_SerNo w WITH(NOLOCK) inner join WayPers_SNLog ws with(nolock) on w.SysSNID=ws.SysSNID inner join ICStockBillEntry s with(nolock) on s.FItemNo=ws.FInNo   where w.StockNo='" + sqlValue(dtData.Rows[i]["StockNo"]) + "' and w.StockSerno='" + sqlValue(dtData.Rows[i]["StockSerno"]) + "'  GROUP BY S_Category";
                    DataTable dtICStockBillEntry = SqlHelper.ExecuteSpDataTable(SqlHelper.connectionStringERP, "Get_J_PhoneInterface",
                   new SqlParameter("@action", "GetBTypeVisitDetailDataCell"),
                   new SqlParameter("@user_code", model.user_code),
                   new SqlParameter("@sysWhere", sqlICStockBillEntry));
                    // A fresh dictionary is requested for every row before any key is added, and
                    // the row's StockNo is stored first.
                    dataDic = DicInitialize.Dictionary();
                    DicInitialize.AddDicData(dataDic, "StockNo", SqlGetString(dtData.Rows[i]["StockNo"]));
                    // Assigned in both branches below, so it always holds a table by the time it
                    // is stored under Category.
                    DataTable dtCell1;
                    if (dtCell.Rows.Count > 0)
                    {
                        // Used when the cell lookup returned rows: the serial-log part covers
                        // every serial of this StockNo, not just this row's serial. Dates are
                        // formatted with SQL Server style 120, rows whose summed quantity is zero
                        // are dropped, quantities are made positive with ABS, and package rows in
                        // state 4 are appended per next station.
                        sqlICStockBillEntry = @" 
                         select WayTableName,FDate,ABS(sum(isnull(Fqty,0))) as Fqty  FROM (
                         select a.WayTableName,CONVERT (NVARCHAR(60),i.FDate,120) AS FDate,sum(FQty) as FQty  from ICSTOCKBILL i with(nolock) 
                         left join (select FInterID,FEntryID from ICStockBillEntry WITH(NOLOCK) group by FInterID,FEntryID) 
                          e on i.FInterID=e.FInterID and i.FClassTypeID=e.FEntryID
                         left join way_waytable a on a.WayTableGuid=i.Fdeptid
                         left join WayPers_SNLog c on c.FInNo=i.FItemNo where c.SysSNID in
                         (select SysSNID from WayPers_SerNo where StockNo='"+sqlValue(dtData.Rows[i]["StockNo"])+@"' and StockSerno in
                         (select StockSerno from Way_StockSerno WITH(NOLOCK) where StockNo='"+sqlValue(dtData.Rows[i]["StockNo"])+@"'))
                         and ISNULL(i.FItemNo,'')<>'' and i.FDate is not null group by i.FDate,a.WayTableName
                         union all select a.WayTableName,CONVERT (NVARCHAR(60),i.FDate,120) AS FDate,sum(FQty) as FQty  
                         from ICSTOCKBILL i with(nolock)  left join (select FInterID,FEntryID from ICStockBillEntry WITH(NOLOCK) group by FInterID,FEntryID) e on i.FInterID=e.FInterID and i.FClassTypeID=e.FEntryID  left join way_waytable a on a.WayTableGuid=i.Fdeptid where ISNULL(i.FNote,'')='"+sqlValue(dtData.Rows[i]["StockCode"])+@"' and i.FInterID not in (select ic.fsourceinterid from icstockbill ic with(nolock) left join icstockbillentry ice with(nolock) on ic.finterid=ice.finterid where ISNULL(ic.FNote,'')='" + sqlValue(dtData.Rows[i]["StockCode"]) + @"')  and ice.FItemID=( select p.Fitemid  from WayPers_SNLog s inner join WayPers_SerNo n WITH(NOLOCK) on s.SysSNID=n.SysSNID inner join T_ICItem p on p.FNumber=n.P_ID where n.StockSerno='" + sqlValue(dtData.Rows[i]["StockSerno"]) + @"' and n.stockno='" + sqlValue(dtData.Rows[i]["StockNo"]) + @"')  group by i.FDate,a.WayTableName  union all select o.WayTableName,CONVERT (NVARCHAR(60),h.OPerateTime,120) AS FDate,count(1) as FQty
                         from dbo.Way_Stock h  with(nolock) left join Way_WayTable o on o.WayTableGuid=h.C_Station where h.SysStockID in (select SysStockID from Way_StockSerno WITH(NOLOCK) where StockNo='"+sqlValue(dtData.Rows[i]["StockNo"])+@"' and StockSerno='"+sqlValue(dtData.Rows[i]["StockSerno"])+@"')  group by h.StockNo,h.OPerateTime,o.WayTableName 
                        )T Where Isnull(Fqty,0)<>0 group by WayTableName,FDate
                         union all select o.WayTableName,CONVERT (NVARCHAR(60),h.OPerateTime,120) AS FDate,count(1) as FQty
                         from dbo.Way_Stock h with(nolock) left join Way_WayTable o on o.WayTableGuid=h.C_NextStation where h.PackageCode='"+sqlValue(dtData.Rows[i]["StockCode"])+@"' and h.State=4  group by h.OPerateTime,o.WayTableName";
                        dtCell1 =SqlHelper.ExecuteSpDataTable(SqlHelper.connectionStringERP, "Get_J_PhoneInterface",
                   new SqlParameter("@action", "GetBTypeVisitDetailDataCell"),
                   new SqlParameter("@user_code", model.user_code),
                   new SqlParameter("@sysWhere", sqlICStockBillEntry));
                    }
                    else
                    {
                         // Used when the cell lookup returned nothing: the serial-log part is
                         // limited to this row's own StockSerno, and an extra union matches
                         // entries whose FVoucherNo equals the row's FBillNo. The outer grouping,
                         // ABS, zero filter and state 4 package union follow the same pattern as
                         // the other branch.
                         sqlICStockBillEntry = @"
                         select WayTableName,FDate,ABS(sum(isnull(Fqty,0))) as Fqty from 
                         (
                        select a.WayTableName,CONVERT (NVARCHAR(60),i.FDate,120) AS FDate,sum(FQty) as FQty  from ICSTOCKBILL i with(nolock) 
                        left join (select FInterID,FEntryID from ICStockBillEntry WITH(NOLOCK)group by FInterID,FEntryID ) e on i.FInterID=e.FInterID and i.FClassTypeID=e.FEntryID
                        left join way_waytable a on a.WayTableGuid=i.Fdeptid  left join ICStockBillEntry elm on elm.FInterID=i.FInterID left join WayPers_SNLog c on c.FInNo=i.FItemNo where c.SysSNID in (select SysSNID from WayPers_SerNo where StockNo='"+sqlValue(dtData.Rows[i]["StockNo"])+@"' and StockSerno='"+sqlValue(dtData.Rows[i]["StockSerno"])+@"') and ISNULL(i.FItemNo,'')<>'' and i.FDate is not null group by i.FDate,a.WayTableName
                        union all select a.WayTableName,CONVERT (NVARCHAR(60),i.FDate,120) AS FDate,sum(FQty) as FQty  from ICSTOCKBILL i with(nolock) left join (select FInterID,FEntryID from ICStockBillEntry WITH(NOLOCK) group by FInterID,FEntryID ) e on i.FInterID=e.FInterID and i.FClassTypeID=e.FEntryID  left join way_waytable a on a.WayTableGuid=i.Fdeptid  left join ICStockBillEntry elm on elm.FInterID=i.FInterID where ISNULL(elm.FVoucherNo,'')='" + sqlValue(dtData.Rows[i]["FBillNo"]) + @"' and ISNULL(i.FNote,'')<>'' and ice.FItemID='1001284267190350550' group by i.FDate,a.WayTableName
                        union all select a.WayTableName,CONVERT (NVARCHAR(60),i.FDate,120) AS FDate,sum(FQty) as FQty  from ICSTOCKBILL i with(nolock) left join (select FInterID,FEntryID from ICStockBillEntry WITH(NOLOCK) group by FInterID,FEntryID ) e on i.FInterID=e.FInterID and i.FClassTypeID=e.FEntryID  left join way_waytable a on a.WayTableGuid=i.Fdeptid  where ISNULL(i.FNote,'')='"+sqlValue(dtData.Rows[i]["StockCode"])+@"' and i.FInterID not in (select ic.fsourceinterid from icstockbill ic with(nolock) left join icstockbillentry ice with(nolock) on ic.finterid=ice.finterid where ISNULL(ic.FNote,'')='" + sqlValue(dtData.Rows[i]["StockCode"]) + @"')  and ice.FItemID=( select p.Fitemid  from WayPers_SNLog s inner join WayPers_SerNo n WITH(NOLOCK) on s.SysSNID=n.SysSNID inner join T_ICItem p on p.FNumber=n.P_ID where n.StockSerno='" + sqlValue(dtData.Rows[i]["StockSerno"]) + @"' and n.stockno='" + sqlValue(dtData.Rows[i]["StockNo"]) + @"')  group by i.FDate,a.WayTableName
                        union all select o.WayTableName,CONVERT (NVARCHAR(60),h.OPerateTime,120) AS FDate,count(1) as FQty
                         from dbo.Way_Stock h with(nolock) left join Way_WayTable o on o.WayTableGuid=h.C_Station where h.SysStockID in (select SysStockID from Way_StockSerno WITH(NOLOCK) where StockNo='" + sqlValue(dtData.Rows[i]["StockNo"]) + @"' and StockSerno='" + sqlValue(dtData.Rows[i]["StockSerno"]) + @"')  group by h.StockNo,h.OPerateTime,o.WayTableName 
                         )T WHERE  Isnull(Fqty,0) <>0 group by Waytablename,FDate
                         union all select o.WayTableName,CONVERT (NVARCHAR(60),h.OPerateTime,120) AS FDate,count(1) as FQty from dbo.Way_Stock h  with(nolock) left join Way_WayTable o on o.WayTableGuid=h.C_NextStation where h.PackageCode='" + sqlValue(dtData.Rows[i]["StockCode"]) + @"' and h.State=4  group by h.OPerateTime,o.WayTableName
                    ";
                        dtCell1 = SqlHelper.ExecuteSpDataTable(SqlHelper.connectionStringERP, "Get_J_PhoneInterface",
                   new SqlParameter("@action", "GetBTypeVisitDetailDataCell"),
                   new SqlParameter("@user_code", model.user_code),
                   new SqlParameter("@sysWhere", sqlICStockBillEntry));
                    }
                    
                    // From here the keys sent to the phone do not always match the column names:
                    // OPerateUser comes from OPerator, Prestage from V_PrevStockSernoName and
                    // Process from WaySvr.
                    DicInitialize.AddDicData(dataDic, "IsReturn", SqlGetString(dtData.Rows[i]["IsReturn"]));
                    DicInitialize.AddDicData(dataDic, "OPerateTime", SqlGetString(dtData.Rows[i]["OPerateTime"]));
                    DicInitialize.AddDicData(dataDic, "OPerateUser", SqlGetString(dtData.Rows[i]["OPerator"]));
                    DicInitialize.AddDicData(dataDic, "Prestage", SqlGetString(dtData.Rows[i]["V_PrevStockSernoName"]));
                    DicInitialize.AddDicData(dataDic, "Process", SqlGetString(dtData.Rows[i]["WaySvr"]));
                    // State, StockSvr and BackReasons are built from the same lookup text plus vt
                    // expression in the main query, so these three keys carry the same text.
                    DicInitialize.AddDicData(dataDic, "State", SqlGetString(dtData.Rows[i]["State"]));
                    DicInitialize.AddDicData(dataDic, "StockCode", SqlGetString(dtData.Rows[i]["StockCode"]));
                    DicInitialize.AddDicData(dataDic, "V_Type", SqlGetString(dtData.Rows[i]["V_Type"]));
                    DicInitialize.AddDicData(dataDic, "Creator", SqlGetString(dtData.Rows[i]["Creator"]));
                    DicInitialize.AddDicData(dataDic, "CreateTime", SqlGetString(dtData.Rows[i]["CreateTime"]));
                    DicInitialize.AddDicData(dataDic, "PlanEndTime", SqlGetString(dtData.Rows[i]["PlanEndTime"]));
                    DicInitialize.AddDicData(dataDic, "residuecount", SqlGetString(dtData.Rows[i]["residuecount"]));
                    // StockQty1 and StockQty are both read from the StockQty column, so the two
                    // keys hold equal values.
                    DicInitialize.AddDicData(dataDic, "StockQty1", SqlGetString(dtData.Rows[i]["StockQty"]));
                    DicInitialize.AddDicData(dataDic, "IsReturnMark", SqlGetString(dtData.Rows[i]["IsReturnMark"]));
                    DicInitialize.AddDicData(dataDic, "BackReasons", SqlGetString(dtData.Rows[i]["BackReasons"]));
                    DicInitialize.AddDicData(dataDic, "IsGeneretedBarCode", SqlGetString(dtData.Rows[i]["IsGeneretedBarCode"]));
                    DicInitialize.AddDicData(dataDic, "StockSvr", SqlGetString(dtData.Rows[i]["StockSvr"]));
                    DicInitialize.AddDicData(dataDic, "StockSerno", SqlGetString(dtData.Rows[i]["StockSerno"]));
                    DicInitialize.AddDicData(dataDic, "StockQty", SqlGetString(dtData.Rows[i]["StockQty"]));
                    DicInitialize.AddDicData(dataDic, "PrintCus", SqlGetString(dtData.Rows[i]["PrintCus"]));
                    DicInitialize.AddDicData(dataDic, "IsGenerate", SqlGetString(dtData.Rows[i]["IsGenerate"]));
                    DicInitialize.AddDicData(dataDic, "NeedPackage", SqlGetString(dtData.Rows[i]["NeedPackage"]));
                    DicInitialize.AddDicData(dataDic, "SysPackageId", SqlGetString(dtData.Rows[i]["SysPackageId"]));
                    DicInitialize.AddDicData(dataDic, "StayCus",SqlGetString(dtData.Rows[i]["StayCus"]));
                    DicInitialize.AddDicData(dataDic, "num", SqlGetString(dtData.Rows[i]["num"]));
                    DicInitialize.AddDicData(dataDic, "fstatus", SqlGetString(dtData.Rows[i]["fstatus"]));
                    DicInitialize.AddDicData(dataDic, "FTel", SqlGetString(dtData.Rows[i]["FTel"]));
                    DicInitialize.AddDicData(dataDic, "F_112", SqlGetString(dtData.Rows[i]["F_112"]));
                    // The trailing comma is removed here, so an empty list stays empty and
                    // "01,02," becomes "01,02".
                    DicInitialize.AddDicData(dataDic, "StockNo1", strSql1.TrimEnd(','));
                    DicInitialize.AddDicData(dataDic, "FBillNo", SqlGetString(dtData.Rows[i]["FBillNo"]));
                    // FQty and FNote come from the first category row of the summary only, and
                    // both become empty strings when that summary returned no rows.
                    DicInitialize.AddDicData(dataDic, "FQty", dtICStockBillEntry.Rows.Count > 0 ? SqlGetString(dtICStockBillEntry.Rows[0]["FALLQty"]) : "");
                    DicInitialize.AddDicData(dataDic, "FNote", dtICStockBillEntry.Rows.Count > 0 ? SqlGetString(dtICStockBillEntry.Rows[0]["FNote"]) : "");
                    // Category stores the step-history DataTable itself rather than a string, so
                    // serializing the dictionary nests those rows inside this entry.
                    DicInitialize.AddDicData(dataDic, "Category", dtCell1);
                    returnData.Add(dataDic);
                }
            }
            return returnData;
        }

    }
}
