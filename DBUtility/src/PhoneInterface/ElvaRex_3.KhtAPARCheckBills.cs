/*
 * Reads customer reconciliation statements from an organisation's database. The header method runs
 * two queries: one for the customer's business-unit rows joined to check items and stock, and one
 * for reconciliation rows. It flattens the first header row into string entries and stores the
 * reconciliation table under "data"; when there is no header row, only "data" is returned. The
 * body method unions sale and delivery detail rows for one customer, applies the organisation
 * limit to the combined set and orders it by date, then by row kind. Both methods build their SQL
 * by formatting, with customer values quote-escaped through SqlValue.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ElvaRex_3
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// 获取应收预收会计对账单单据表头
        public override Dictionary<string, object> KHTGetAPARCheckBillHeadOfPTypeBill(Model.GetAPARStrModel.KHTGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            Dictionary<string, object> Content = new Dictionary<string, object>();
            string sqlWhere = "";
            // GetOrgLimit's text is appended right after the PBizType test with no connective
            // added here, so any fragment it returns has to carry its own leading operator.
            sqlWhere = GetOrgLimit(Model.OrgNo, "OrgNo", Model.PBizType);//获取机构限制语句
            // BillNo and QmPrice both come from the ASM_System row with SystemNo 1001 and fall
            // back to '' when that row is missing. Rows are ordered by BillYear, then BillMonth,
            // so row 0 below is the earliest period.
            string sql98 = string.Format(@"SELECT ISNULL((select No AS BillNo from ASM_System     
			                                    where SystemNo=1001),'') as BillNo
			                                ,sa.CustomerNo,sa.OrgNo,sa.FullName,sa.PBizType,ct.CheckItemNo,ct.CheckItemName,ct.CheckItemType
			                                ,sa.BillYear,sa.BillMonth
		                                    ,ISNULL((select No AS QmPrice from ASM_System     
			                                    where SystemNo=1001),'') as QmPrice
			                                ,srk.ExplanationRemark as StockName,srk.StockNo,isnull(sa.OrderTag,0) as OrderTag
			                                from ASM_WLDanUnitBizItem sa
			                                left join ASM_CaiwuCheckingItem ct 
			                                on sa.CustomerNo = ct.CheckItemNo 
			                                left join ASM_Stock srk
			                                on sa.StockNo = srk.StockNo 
			                                where sa.CustomerNo = '{0}' and sa.PBizType = '{1}' " + sqlWhere + @"
			                                order by sa.BillYear,sa.BillMonth", SqlValue(Model.CustomerNo), SqlValue(Model.PBizType));
            DataTable dt = DBStatic.PUB_ComClient.GetDbHelper(Model.OrgNo).Query(sql98).Tables[0];

            // PBizType and OrgNo are compared as one joined string: PBizType "0" with OrgNo "A01"
            // matches rows where cast(PBizType) + OrgNo equals "0A01".
            string figureSql = string.Format(@"select OOrderType,OOrderNo,CreateDate,ExplanationRemark,StockNo,StockName,StockPriceRegionNo,OrderTag,CurrentPeriod
                                                from ASM_CaiwuReallyChecking 
                                                where CustomerNo = '{0}' and cast(PBizType as varchar(20)) + OrgNo = '{1}'", SqlValue(Model.CustomerNo), SqlValue(Model.PBizType) + SqlValue(Model.OrgNo));
            DataTable figureSqlDt = DBStatic.PUB_ComClient.GetDbHelper(Model.OrgNo).Query(figureSql).Tables[0];

            // With no header row the caller still gets the reconciliation table, only without any
            // header keys.
            if (dt.Rows.Count == 0)
            {
                Content.Add("data", figureSqlDt);
                return Content;
            }
            // Only the first header row is read and any later rows are ignored. ToString on a
            // DBNull cell yields "", so missing joined values arrive as empty strings.
            Content.Add("BillNo", dt.Rows[0]["BillNo"].ToString());
            Content.Add("CustomerNo", dt.Rows[0]["CustomerNo"].ToString());
            Content.Add("OrgNo", dt.Rows[0]["OrgNo"].ToString());
            Content.Add("FullName", dt.Rows[0]["FullName"].ToString());
            Content.Add("PBizType", dt.Rows[0]["PBizType"].ToString());
            Content.Add("CheckItemNo", dt.Rows[0]["CheckItemNo"].ToString());
            Content.Add("CheckItemName", dt.Rows[0]["CheckItemName"].ToString());
            Content.Add("CheckItemType", dt.Rows[0]["CheckItemType"].ToString());
            Content.Add("BillYear", dt.Rows[0]["BillYear"].ToString());
            Content.Add("BillMonth", dt.Rows[0]["BillMonth"].ToString());
            Content.Add("QmPrice", dt.Rows[0]["QmPrice"].ToString());
            Content.Add("StockName", dt.Rows[0]["StockName"].ToString());
            Content.Add("StockNo", dt.Rows[0]["StockNo"].ToString());
            Content.Add("OrderTag", dt.Rows[0]["OrderTag"].ToString());
            Content.Add("data", figureSqlDt);
            return Content;


        }




        //客关于户对账单单据表体
        public override System.Data.DataTable KHTGetAPARCheckBillBodyOfPTypeBill(Model.GetAPARStrModel.KHTGetAPARCheckBillBodyOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            // dbName fills placeholder {1} as a database prefix for SaleDS and DeliveryDS, while
            // the business-unit and org tables are read from the connection's own database.
            string dbName = GetDataBaseName(Model.OrgNo);
            string sql98 = "";
            sql98 = GetOrgLimit(Model.OrgNo, "OrgNo", Model.PBizType);//获取机构限制语句

            string typeStr = "";
            // PBizType "0" narrows by CustomerType = 0, and any other value, null included,
            // narrows by PBizType = 1.
            if (Model.PBizType == "0")
            {
                typeStr = @" and CustomerType = 0";
            }
            else
            {
                typeStr = @" and PBizType = 1";
            }

            // The five pieces are joined before formatting, so {0} and {1} in both union branches
            // receive the same customer number and database name. typeStr lands only in the sale
            // branch, and sql98 filters the outer select over the whole union.
            string[] argArr = new string[5];
            argArr[0] = @"SELECT [BillType],[OrderID],[Data],[CurrentPeriod],[BillDate] , [DateOrder],[ExplanationRemark]
            ,[ReceiveValue],[Manufacturer],[FirmName],[CustomerNo],[CustomerName],[SysflgChar],[FullName],[Print] FROM (select 1 as [Print] , OrderTitle as BillType,
			s.HeadID as OrderID,IDReceipt as Data,CurrentPeriod,OrderDate as BillDate,OrderDate as DateOrder,RowExplanation as ExplanationRemark,s.StandardPrice as ReceiveValue,0 as Manufacturer,bi.FirmName,wldt.CustomerNo,wldt.CustomerPUOrgNo as OrgNo,wldt.CustomerPUFullName as CustomerName,'' as SysflgChar,wldt.FullName
            from {1}.dbo.SaleDS s 
            left join ASM_WLDanUnitBizItem wldt on s.CustomerNo = wldt.CustomerNo 
            LEFT JOIN ASM_OrgBasicInfo bi ON bi.OrgNo = wldt.CustomerPUOrgNo
			where s.CustomerNo = '{0}' and s.CancelMark = 0";
            argArr[1] = typeStr;
            // Delivery rows carry Print 3 and put their amount in Manufacturer with ReceiveValue
            // 0, the reverse of sale rows, which carry Print 1.
            argArr[2] = @" UNION select 3 as [Print] ,OrderTitle as BillType,
			s.HeadID as OrderID,IDReceipt as Data,CurrentPeriod,OrderDate as BillDate,OrderDate as DateOrder,RowExplanation as ExplanationRemark,0 as ReceiveValue,s.DetailStandMoney as Manufacturer,'' as FirmName,wldt.CustomerNo,wldt.CustomerPUOrgNo as OrgNo,wldt.CustomerPUFullName as CustomerName,'' as SysflgChar,wldt.FullName
            from {1}.dbo.DeliveryDS s 
            left join ASM_WLDanUnitBizItem wldt on s.CustomerNo = wldt.CustomerNo 
			where s.CustomerNo = '{0}' and s.CancelMark = 0) t where 1=1 ";
            argArr[3] = sql98;
            // Ordering by DateOrder and then Print puts sale rows (1) ahead of delivery rows (3)
            // on the same date.
            argArr[4] = @" order by DateOrder,[Print]";
            string sql = string.Format(string.Concat(argArr), SqlValue(Model.CustomerNo), dbName);
            DataTable dt = DBStatic.PUB_ComClient.GetDbHelper(Model.OrgNo).Query(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Doubling each single quote keeps a value inside its quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null input stays null, and string.Format renders it as empty.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
