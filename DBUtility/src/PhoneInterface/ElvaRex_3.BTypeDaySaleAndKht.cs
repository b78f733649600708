using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Model;
using Model.JsonClass;
using Model.UserMgtClassModel;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 获取B类店每天的销售情况（打印）
    /// 按照B类店每天的销售情况单据打印模版顺序查询相关信息并返回定义的数据结构
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取B类店每天的销售情况（打印）
        /// 按照B类店每天的销售情况单据打印模版顺序查询相关信息并返回定义的数据结构
        /// </summary>
        /// <param name="getBTypeDaySaleModel">B类店每天的销售情况模型</param>
        /// <returns></returns>
        public override DataTable GetBTypeDaySaleDetailReport(GetBTypeDaySaleModel getBTypeDaySaleModel)
        {
            // Both filters restrict to status 16 and to today's date, comparing the first 10
            // characters of style-120 text (yyyy-mm-dd), so the time of day is ignored. Example:
            // 2019-02-15 23:59:00 and 2019-02-15 00:00:00 both match that day.
            string strWhere = " and Sheet.Status = 16 and left(convert(varchar(20),Sheet.AddTime,120),10) = left(convert(varchar(20),getDate(),120),10) ";
            // strWhere02 uses the TMP alias and strWhere uses the Sheet alias, so each may only be
            // substituted into query text that defines that alias.
            string strWhere02 = " and TMP.Status = 16 and left(convert(varchar(20),TMP.AddTime,120),10) = left(convert(varchar(20),getDate(),120),10) ";
            // Convert.ToInt32 of a bool gives 1 for true and 0 for false, so this branch runs only
            // when StockID is non-empty.
            if (Convert.ToInt32(string.IsNullOrEmpty(getBTypeDaySaleModel.StockID)) == 0)
            {
                strWhere02 = string.Concat(strWhere02, " and TMP.StockID = '", EscapeSqlValue(getBTypeDaySaleModel.StockID), "'");
            }
            if (Convert.ToInt32(string.IsNullOrEmpty(getBTypeDaySaleModel.CompanyCode)) == 0)
            {
                strWhere = string.Concat(strWhere, " and dbo_Stock.CompanyCode = '", EscapeSqlValue(getBTypeDaySaleModel.CompanyCode), "'");
            }
            // An empty BCompanyCode is filled from the platform lookup and written back into the
            // model, so the caller sees the derived value afterwards.
            if (string.IsNullOrEmpty(getBTypeDaySaleModel.BCompanyCode))
            {
                string strBCompanyCode = this.GetBCompanyCodeByPlatform(getBTypeDaySaleModel.GroupCorpNo, getBTypeDaySaleModel.OpenPlatFormFlag);
                getBTypeDaySaleModel.BCompanyCode = strBCompanyCode;
            }
            // This filter is always appended, even when the lookup above returns empty, in which
            // case only rows with an empty BCompanyCode can match.
            strWhere = string.Concat(strWhere, " and Sheet.BCompanyCode = '", EscapeSqlValue(getBTypeDaySaleModel.BCompanyCode), "'");
            if (Convert.ToInt32(string.IsNullOrEmpty(getBTypeDaySaleModel.SubType)) == 0)
            {
                strWhere = string.Concat(strWhere, " and Sheet.SubType = '", EscapeSqlValue(getBTypeDaySaleModel.SubType), "'");
            }

            // Price is converted to its pre-tax amount and multiplied by the row count per group.
            // Example: Price 117 with TaxRate 17 gives 100, so three rows give 300.
            string strJJ = @" SELECT ISNULL(SUM(ISNULL(HSTABLE.分摊绿卡,0)),0) FROM ( SELECT MAX(SheetDetail.Price)*1.0 /(1 + SheetDetail.TaxRate / 100.0)*1.0*COUNT(SheetNumber)*1.0 AS 分摊绿卡 FROM Sheet (NOLOCK) 
                                INNER JOIN SheetDetail (NOLOCK) ON SheetDetail.SheetNumber = Sheet.number 
                                INNER JOIN Card (NOLOCK) ON Card.FetchNumber = Sheet.Number AND Card.Fetchbranch = Sheet.CompanyCode 
                                INNER JOIN HCSPD (NOLOCK) ON SheetDetail.GUID = HCSPD.GUID 
                                WHERE 1 = 1 {0} AND (SubType = '9' OR ISNULL(Status,'')='16') AND HCSPD.Typenumber='GREEN_CARD' GROUP BY date)HSTABLE ";
            string strXSjechu = @" SELECT ISNULL(SUM(Quantity * (Price/(1+TaxRate/100.0))),0)  AS XSjechu FROM Sheet INNER JOIN SheetDetail ON Sheet.Number = SheetDetail.SheetNumber 
                  INNER JOIN HCSPD (NOLOCK) ON SheetDetail.GUID = HCSPD.GUID WHERE 1 = 1 {0}
                  AND (Subtype LIKE '1_'
                  OR Subtype LIKE '2_')
                  AND hcspd.Typenumber = 'DRAINAGE' and (ymflag='2' or ymflag='')";
            string strDMSjechu = @" SELECT ISNULL(SUM(Quantity * (1) ),0) AS DMSjechu FROM Sheet INNER JOIN SheetDetail ON Sheet.Number = SheetDetail.SheetNumber 
                  INNER JOIN HCSPD (NOLOCK) ON SheetDetail.GUID = HCSPD.GUID WHERE 1 = 1 {0}
                  AND (Subtype LIKE '1_'
                  OR Subtype LIKE '2_')
                  AND hcspd.Typenumber = 'PACTPLUS'";
            // Unlike the other subqueries, this one is filled with placeholder {1} (the StockID
            // filter on alias TMP) rather than {0}, so it is not narrowed by company, BCompanyCode
            // or SubType.
            string strHYK = @" SELECT ISNULL(SUM(ISNULL(HSTABLE1.分摊会员卡,0)),0) FROM  ( SELECT 0-(MAX(cast(SheetDetail.Price as decimal(18,2)))/(1.17))*COUNT(SheetNumber) AS 分摊会员卡 FROM   dbo.SheetDetail (NOLOCK) 
                  WHERE 1 = 1 {1} AND SheetDetail.TypeNumber in (SELECT TypeNumber FROM dbo.HotCombDetail hcd  WHERE hcd.HotNumber='VIP_GIFT')
                  GROUP BY SheetDetail.GUID) HSTABLE1 ";
            // The fixed divisor 1.17 assumes a 17% tax rate instead of reading TaxRate from the
            // row.
            string strZXHYk = @" SELECT ISNULL(SUM(ISNULL(HSTABLE.消费会员卡,0)),0) FROM ( SELECT (MAX(SheetDetail.Price)*1.0/(1.17))*COUNT(SheetNumber)*1.0 AS 消费会员卡 FROM Sheet 
                        INNER JOIN SheetDetail ON SheetDetail.SheetNumber = Sheet.number 
                        INNER JOIN HCSPD (NOLOCK) ON SheetDetail.GUID = HCSPD.GUID 
                        WHERE 1 = 1 {0} AND SubType LIKE '1_' AND PTypeTypeID3 = '8020001' 
                        AND HCSPD.Typenumber = 'VIP_GIFT' GROUP BY date)HSTABLE ";
            string strHuoTuiHuan = @" SELECT ISNULL(SUM(ISNULL(HSTABLE.货退换,0)),0) FROM (SELECT MAX(SheetDetail.Price) *COUNT(SheetNumber)*1.0 AS 货退换 FROM Sheet 
                        INNER JOIN SheetDetail ON SheetDetail.SheetNumber = Sheet.number 
                        WHERE 1 = 1 {0} AND SubType ='270' )HSTABLE ";
            string strZj = " SELECT '' AS 主键ID,dbo_Stock.Name AS 店名,CONVERT(nvarchar(20), Sheet.AddTime, 120) AS date,"
                         + " ISNULL((SELECT TOP 1 dbo_BaseSetDetail.BaseItemContent FROM dbo_BaseSetDetail WHERE dbo_BaseSetDetail.BaseSetTypeNumber = 'SJ05' "
                         + " AND BaseItemNumber = dbo_Stock.Number ORDER BY Sequence ASC),N'') AS 部门,'' AS 常用,({5}) AS 会员卡,({6}) AS 消费会员卡,({7}) AS 货退换, "
                         + " ({3}) AS 消售金额,({4}) AS DM金额,({2}) AS 进卷,({6}) + ({3}) AS 实际营业额,CONVERT(nvarchar(20), Sheet.AddTime, 120) AS 销售日期 "
                         + " FROM Sheet inner join dbo_Stock on dbo_Stock.BailorID=Sheet.BCompanyCode AND dbo_Stock.CompanyCode = Sheet.CompanyCode WHERE Sheet.SType = 'XSCK' AND Sheet.STATUS = 16 {0} ";

            string strSHhxshhJH = this.GetFGSJHView(getBTypeDaySaleModel.GroupCorpNo);
            // The group's list is inserted unquoted inside IN (...), so GetFGSJHView must return a
            // ready-made, comma-separated SQL list.
            if (Convert.ToInt32(string.IsNullOrEmpty(strSHhxshhJH)) == 0)
            {
                strWhere = string.Concat(strWhere, " and Sheet.BCompanyCode in (", strSHhxshhJH, ")");
            }

            string info01 = this.GetPlatformNoView(getBTypeDaySaleModel.GroupCorpNo, "new", "KC", getBTypeDaySaleModel.OpenPlatFormFlag);
            string strSQL = this.GetBTypeDaySaleSQL("GetBTypeDaySaleDetailReport", getBTypeDaySaleModel.GroupCorpNo, strWhere, strWhere02, strJJ, strXSjechu, strDMSjechu, strHYK, strZXHYk, strHuoTuiHuan, strZj);
            // The GROUP BY is appended after the platform fragment, so info01 must end in a form
            // where GROUP BY can follow directly.
            strSQL = string.Concat(strSQL, string.Format(" " + info01 + " GROUP BY dbo_Stock.Name, dbo_Stock.Number, Sheet.AddTime, dbo_Stock.BcompanyCode "));

            // Only the first result table is returned; the query is built to yield a single
            // SELECT, so any extra result sets would be dropped.
            return SqlHelper.Query(new SqlDB().GetConnString(getBTypeDaySaleModel.GroupCorpNo), strSQL).Tables[0];
        }

        /// <summary>
        /// 课后堂KHTLoginGetInfo
        /// 获取课后堂登录信息（MTypeID=0则多请求一层）
        /// </summary>
        /// <param name="Model">课后堂登录</param>
        /// <param name="ResCode">执行反馈标识</param>
        /// <param name="ResMessage">执行反馈信息</param>
        /// <returns></returns>
        public override DataTable KHTLoginGetInfo(KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            StringBuilder strSQL = new StringBuilder();
            DataTable info = new DataTable();
            try
            {
                string strWhere = string.Empty;
                // With no client number, the query counts login rows whose ClientNumber is empty,
                // and the parameters below go unused.
                if (Commons.IF.CheckClientNumberIsNull(Model))
                {
                    strWhere = " and 1 = 1 and (body.query('./ClientNumber').value('.','varchar(20)') = '') ";
                }
                else
                {
                    strWhere = " and 1 = 1 and (body.query('./ClientNumber').value('.','varchar(20)') = @Customer_ID) ";
                    // The mobile/card condition is added only when both encoding checks return 1,
                    // and it is always combined with the client-number match.
                    if (Convert.ToInt32(Commons.IF.CheckEncoding(Model)) == 1)
                    {
                        if (Convert.ToInt32(Commons.IF.CheckEncodingKH(Model)) == 1)
                        {
                            strWhere = string.Concat(strWhere, " and 1 = 1 and (collect = @Mobile or sweep = @Card_No ) ");
                        }
                    }
                }
                // COUNT(1) always returns exactly one row, so the check on Rows.Count below is
                // true whenever the query succeeds. Callers must read the Num column to know
                // whether a login record exists.
                strSQL.AppendFormat(@"Select COUNT(1) as Num from dbo_ActionCustomData Where	[Name]='log' and ActionNumber = dbo.getActionNumber('ToolLogin') {0} ", strWhere);
                using (DbContext cn = new DbContext(SqlDB.ConnName, Model.CompanyCode))
                {
                    // The property names of this anonymous object become the @ parameter names, so
                    // they must match @Customer_ID, @Mobile and @Card_No in strWhere.
                    var qp = new { Model.Branch_NO, Model.Customer_ID, Model.Mobile, Model.Card_No };
                    info = cn.ExecuteDataTable(strSQL.ToString(), qp, null, null, CommandType.Text);
                }
                if (info.Rows.Count > 0)
                {
                    ResCode = CommonPubData.CodeReqHadData;
                    ResMessage = "";
                }
                else
                {
                    ResCode = CommonPubData.CodeReqNoData;
                    if (Commons.IF.CheckClientNumberIsNull(Model)) ResMessage = Commons.CPub.CheckClientNumber; else ResMessage = Commons.CPub.CheckCardOrPhoneNumber;
                }
            }
            catch (Exception ex)
            {
                // On failure, an empty table comes back with a no-data code and a generic message;
                // the exception detail goes only to the service log.
                ResCode = CommonPubData.CodeReqNoData;
                ResMessage = Commons.CPub.获取明细查询出错请联系系统管理员;
                CommonFunction.写入订单服务_ExecuteServiceLog($@" KHTLoginGetInfo Model : {Model} 错误信息  ： {ex.Message}");
            }
            return info;
        }

        /// <summary>
        /// 课后堂KHTGetShoppingCartPTypeData
        /// 查询课后堂加入购物车产品数据
        /// </summary>
        /// <param name="Model">课后堂加入购物车产品数据</param>
        /// <param name="ResCode">执行反馈标识</param>
        /// <param name="ResMessage">执行反馈信息</param>
        /// <returns></returns>
        public override DataTable KHTGetShoppingCartPTypeData(KHTGetShoppingCartPTypeDataReqData Model, ref string ResCode, ref string ResMessage)
        {
            // This call sits outside the try block, so an exception thrown here reaches the caller
            // unlogged.
            string strViewBenchSaleSheet = CheckIfPlatformY(Model.CompanyCode);
            DataTable info = new DataTable();
            try
            {
                StringBuilder strSQL = new StringBuilder();
                string strWhere = string.Empty;
                string strSQLStr = string.Empty;
                string strQuotaSheet = CheckIsHasQuotaSheet(Model.CompanyCode);
                string strNotHandleQuotaResCode = CommonPubData.CodeReqHadData;
                string strObjectFilterBacNo = Model.PTypeTypeID2;
                // CheckParameter may replace both values; after the call they are used as SQL
                // fragments, not as plain values.
                CheckParameter(Model.CompanyCode, ref strObjectFilterBacNo, ref strNotHandleQuotaResCode);
                string strNotCheckQuotaSheetNumberViewFilter = GetHandleQuotaSheetNumberViewFilter(Model.CompanyCode, Model.SheetNumber);
                SqlParameter[] spQuotaData;
                string strStockID = "0";
                // The reorder-update request filters by quota and sheet-number fragments. All
                // other requests instead limit detail rows to the customer's stock.
                if (Model.RequestName == "KHTGetOnceOrderUpDateParameter")
                {
                    strWhere = string.Format(" AND 1 = 1 {0} {1} {2} ", strObjectFilterBacNo, strNotHandleQuotaResCode, strNotCheckQuotaSheetNumberViewFilter);
                    strSQLStr = " (SELECT GUID, Quantity, TypeNumber FROM dbo.SheetDetail (NOLOCK) WHERE SheetNumber = @SheetNumber  ) a ";
                }
                else
                {
                    // The stock lookup runs only when CustomerID is exactly "0". In every other
                    // case strStockID stays "0", and the detail filter compares against that
                    // value.
                    if (string.Equals(Model.CustomerID, "0"))
                    {
                        strSQL.AppendFormat(" SELECT TOP 1 StockID FROM dbo.Customer (NOLOCK) WHERE CustomerID = '{0}' ", Model.CustomerID);
                        info = SqlHelper.ExecuteDataTable(new SqlDB().GetConnString(Model.CompanyCode), strSQL.ToString());
                        if (info.Rows.Count > 0)
                        {
                            strStockID = info.Rows[0]["StockID"].ToString();
                        }
                        else
                        {
                            ResCode = CommonPubData.CodeReqNoData;
                            ResMessage = Commons.CPub.CheckStockID;
                            // The method returns early with the lookup table, so the caller gets
                            // the Customer query result rather than the amount columns.
                            return info;
                        }
                    }
                    strWhere = string.Format(" AND 1 = 1 ");
                    strSQLStr = " (SELECT GUID, Quantity, TypeNumber FROM dbo.SheetDetail (NOLOCK) WHERE SheetNumber = @SheetNumber AND (StockID = @CustomerStockID"
                              + " OR BStockID = @CustomerStockID"
                              + " OR OStockID = @CustomerStockID"
                              + ") ) a ";
                    // The builder is cleared so the Customer lookup text is not prepended to the
                    // amount query. The reorder branch never filled it, so no clear is needed
                    // there.
                    strSQL.Clear();
                }
                // Money is the pre-tax sum and total_fee the tax-inclusive sum. Example: quantity
                // 2 at price 117 with tax rate 17 gives Money 200 and total_fee 234. The
                // bench-sale view is joined ON 1 = 1, so every view row multiplies the sums.
                strSQL.AppendFormat(" SELECT SUM(Quantity*(HCSPD.Price / (1 + (PType.TaxRate/100.00)))) AS Money, SUM(Quantity*(HCSPD.Price )) AS total_fee FROM {0} "
                                    + " INNER JOIN dbo.HCSPD ON HCSPD.GUID = a.GUID INNER JOIN dbo.PType ON PType.Number=a.TypeNumber INNER JOIN " + strViewBenchSaleSheet
                                    + " ON 1 = 1 WHERE 1 = 1 {1} ", strSQLStr, strWhere);
                strSQLStr = strSQL.ToString();
                strSQLStr = string.Concat(strSQLStr, string.Format(" ; "));
                // Every parameter is always supplied, even those the chosen query text does not
                // reference; SQL Server ignores unused parameters.
                spQuotaData = new SqlParameter[]
                {
                    CommonFunction.TransParameter("SheetNumber",Model.SheetNumber),
                    CommonFunction.TransParameter("PTypeTypeID2",Model.PTypeTypeID2),
                    CommonFunction.TransParameter("BCustomerID",Model.BCustomerID),
                    CommonFunction.TransParameter("CustomerID",Model.CustomerID),
                    CommonFunction.TransParameter("StockID",Model.StockID),
                    CommonFunction.TransParameter("QuotaSheet",strQuotaSheet),
                    CommonFunction.TransParameter("CustomerStockID",strStockID)
                };
                info = SqlHelper.Query(new SqlDB().GetConnString(Model.CompanyCode), strSQLStr, spQuotaData).Tables[0];
                ResCode = CommonPubData.CodeReqHadData;
            }
            catch (Exception ex)
            {
                ResCode = CommonPubData.CodeReqNoData;
                ResMessage = Commons.CPub.获取明细查询出错请联系系统管理员;
                CommonFunction.写入订单服务_ExecuteServiceLog(ex.Message);
            }
            return info;
        }

#if false // repeat of EscapeSqlValue in ElvaRex_3.GatherListAndARAPBalance.cs
        private static string EscapeSqlValue(string value)
        {
            // Doubling single quotes keeps a value inside its '...' literal. A null input stays
            // null, which Concat treats as empty.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
