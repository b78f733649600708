/*
 * Produces the day sales report for the computer edition and returns one DataTable, built from a
 * large SQL string run through MySqlHelper on PhoneBLL.connectionString. Date, customer,
 * headquarter or child, product, vendor and type conditions come from helper methods and are
 * concatenated into strDTCondition and strCalcPtypeIDCondition. Two t_RolePower checks change the
 * product filter and the tabtype column. One company code takes a barcode-based query with a
 * returns union and a GetJoinSql tail. All others take a query that unions grouped SaleHead and
 * VSaleHead detail rows and adds columns chosen by classification, unit mode and export type.
 */
using System;
using System.Linq;
using DBUtility;
using Model.JsonClass;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using DBUtility.Helper;
using Ionic.Zip;
using Model;


namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface:BasePhoneInterface
    {
        /// <summary>
        /// 计算机版日销售查询
        /// </summary>
        public override System.Data.DataTable GetDaySaleList(Model.JsonClass.GetDaySalePTypeList model)
        {
            string bfpinfoflag = CheckInfoPtype(model);

            string strSearch = "";
            // strSearch stays empty when SearchPType is null, empty or only spaces. Otherwise it
            // matches the escaped text anywhere in CommonName or PName.
            if (string.IsNullOrEmpty(model.SearchPType))
            {
                strSearch = "";
            }
            else if (string.IsNullOrEmpty(model.SearchPType.Replace(" ", "")))
            {
                strSearch = "";
            }
            else
            {
                string strSearchPType = EscapeSqlLiteral(model.SearchPType);
                strSearch = "WHERE Ptype.CommonName like '%" + strSearchPType + "%' OR Ptype.PName like '%" + strSearchPType + "%'";
            }
            // BETWEEN includes both SDate and EDate, and the dates are compared as quoted
            // literals.
            string strDTCondition = " AND SaleHead.RDate between '" + EscapeSqlLiteral(model.SDate) + "' AND '" + EscapeSqlLiteral(model.EDate) + "'";
            // IsDigits.ToInt() equal to 1 limits the report to rows with IsDigits = 1.
            if (model.IsDigits.ToInt() == 1)
            {
                strDTCondition += " And IsDigits = 1";
            }
            // GetIdList turns a customer code into the list used in the IN clause below. The list
            // is written back into model.CustomerCode, so the caller's object changes.
            if (!string.IsNullOrEmpty(model.CustomerCode))
            {
                string strCustomerNos2 = GetIdList(model.CustomerCode, model.CompanyCode);
                model.CustomerCode = strCustomerNos2;
            }
            // The headquarter or child condition for IntDisplay is appended after the date range.
            strDTCondition += GetStrChildOrHeadquarter(model.IntDisplay, model.CompanyCode);
            if (!string.IsNullOrEmpty(model.CustomerCode))
            {
                strDTCondition += " AND Customer.CustomerCode IN (" + model.CustomerCode + ")";
            }
            string isPtype = "";
            string isBasicDataConditon = "";
            string isVendor = "";
            string isCustomer = "";
            string isInvest = "";
            // Each Join helper returns a condition fragment for one kind of filter, built from the
            // model and the company code.
            isPtype = JoinISPtype(model, model.CompanyCode);
            isBasicDataConditon = JoinBasicData(model, model.CompanyCode);
            isVendor = JoinIsVendor(model, model.CompanyCode);
            isCustomer = JoinIsCustomer(model, model.CompanyCode);
            isInvest = JoinCustomTypeID(model, model.CompanyCode);
            // The five helper conditions are concatenated in order into the product-level filter
            // used wherever products are filtered below.
            string strCalcPtypeIDCondition = isPtype + isBasicDataConditon + isVendor + isCustomer + isInvest;
            //判断有没有统计匿名信息的权限
            string sqlHasPower = String.Format("SELECT 1 FROM t_RolePower WHERE RoleListID ={0} AND FunctionMenuItemID = {1}", Model.PublicClass.ConvertObjToInt(model.CompanyCode), (Int64)PublicClass.FunctionMenuItemID.SaleListNo_CV);
            int intHasPower = Convert.ToInt32(MySqlHelper.ExecuteScalar(DBUtility.PhoneBLL.connectionString, CommandType.Text, sqlHasPower.ToString()));
            if (intHasPower != 1)
            {
                // Without that permission, products with InvestID 500 are excluded from the
                // report.
                strCalcPtypeIDCondition += " AND Ptype.InvestID <> 500";
            }

            // strClassNos is appended directly after each Ptype join's key comparison, so it
            // continues that join's ON condition.
            string strClassNos = GetClassNos(model.ClSpean, model.CompanyCode);

            string strtabtype = "a.tabtype";
            string strOrderBy = " Ptype.PtypeID";
            //判断有没有统计金额权限
            string sqlcalc = String.Format("SELECT 1 FROM t_RolePower WHERE RoleListID ={0} AND FunctionMenuItemID = {1}", Model.PublicClass.ConvertObjToInt(model.CompanyCode), (Int64)PublicClass.FunctionMenuItemID.TotalIntegralCalc_CV);
            int intcalc = Convert.ToInt32(MySqlHelper.ExecuteScalar(DBUtility.PhoneBLL.connectionString, CommandType.Text, sqlcalc.ToString()));
            if (intcalc != 1)
            {
                strtabtype = "IIF(b.tabtype = NULL,1,b.tabtype)";
            }

            string strClassKN = string.Empty;
            // Only company code 330636 adds the class KN condition from ParentCode; for other
            // companies strClassKN stays empty.
            if (model.CompanyCode.TryToInt() == 330636)
                strClassKN = GetClassKNList(model.ParentCode, model.CompanyCode);
            strCalcPtypeIDCondition += strClassKN;
            string strsql = "";
            string UNIONstr = "";
            // Company code 1536 uses the barcode-based query, and every other company takes the
            // grouped sale query in the else branch.
            if (model.CompanyCode.TryToInt() == 1536)
            {
                // The returns union selects up to 1000 barcode rows with INFlag 2 on sales with
                // SaleFlag 1. It labels them '退货' in tabtype and applies the same date and product
                // conditions.
                UNIONstr = @" UNION ALL
                               SELECT Top 1000 
                               Ptype.PtypeID,Ptype.CommonName,Ptype.DM as PTypeDM,Vender.VenderPYM as PYM,Vender.VendorID,
                               Vender.ContactName ,'退货' AS tabtype,Customer.CustomerCode,Customer.CustomerName,VenderCustomer.ContactName AS CustomerContactName,VenderCustomer.ContactPhone AS CustomerContactPhone
                              FROM  t_BarCodeForPrint
                               LEFT JOIN SaleHead ON t_BarCodeForPrint.SaleHeadID = SaleHead.SaleHeadID
                               LEFT JOIN SaleDetail ON t_BarCodeForPrint.SaleDetailID = SaleDetail.SaleDetailID
                              INNER JOIN Ptype ON SaleDetail.PtypeID= Ptype.PtypeID" + strClassNos + @" 
                               LEFT JOIN Vender ON SaleHead.MainVendorID=Vender.VendorID
                               LEFT JOIN Top10Server.PosNo ON SaleHead.CompanyCode = PosNo.CompanyCode AND SaleHead.Pos = PosNo.Pos
LEFT JOIN (
	SELECT CompanyCode,InvestID,ParentCode
	FROM dbo.EnumTable
	WHERE CompanyCode = " + Model.PublicClass.ConvertObjToInt(model.CompanyCode) + @" AND ModelName = 'CustomType'
)  EnumTable  ON Ptype.InvestID = EnumTable.InvestID
                              LEFT JOIN Customer ON PosNo.CompanyCode = Customer.CompanyCode
                              LEFT JOIN Vender VenderCustomer ON Customer.CustomerID = VenderCustomer.CustomerID
                               WHERE t_BarCodeForPrint.INFlag = 2 and SaleHead.SaleFlag=1 " + strDTCondition + @" " + strCalcPtypeIDCondition;

                // IntUnit 1 reports in the product's base unit; other values use the sale detail's
                // unit and divide quantity by ProcMemo. For example, a summed Hsl of 24 with
                // ProcMemo 12 gives PQty 2. In the UnitSUM and LStotal columns, a ProcMemo of 0 is
                // treated as 1.
                strsql = "SELECT " + strtabtype + @"
                            ,Ptype.PtypeID
                            ,ISNULL(Ptype.CommonName,Ptype.PName) AS CommonName
                            ,Ptype.DM AS PTypeDM
                            ,Vender.VenderPYM AS PYM
                            ,Vender.VendorID
                            ,Vender.ContactName
                            ,MAX(IIF(isnull(HW.t_HuoWei,'')='',UnitCode.UnitName,UnitCode.UnitName +'[货位：'+isnull(HW.t_HuoWei,'')+']')) AS UnitName
                            ," + (model.IntUnit == 1 ? "MAX(UnitCode.ProcMemo) AS ProcMemo" : "1 AS ProcMemo") + @"
                            ," + (model.IntUnit == 1 ? "MAX(Ptype.UnitCode) AS UnitCode" : "SaleDetail.UnitCode AS UnitCode") + @"
                            ," + (model.IntUnit == 1 ? "ROUND(SUM(SaleHead.Hsl),4)" : "ROUND(SUM(SaleHead.Hsl)/Max(UnitCode.ProcMemo),4)") + @" AS PQty
                            ,ROUND(SUM(IIF(Ptype.ProcHighprice=0, SaleHead.Hsl*Ptype.JHPrice , SaleHead.Hsl * Ptype.ProcHighprice)),4) AS PJE_CostPrice
                            ," + (model.IntUnit == 1 ? "ROUND(SUM(SaleHead.Hsl*Ptype.LsPrice),4)" : "ROUND(SUM(SaleHead.Hsl*SaleDetail.LPrice),4)") + @" AS PJE_LsPrice
                            ," + (model.IntUnit == 1 ? "ROUND(SUM(SaleHead.Hsl*ProcLsPrice.UPrice),4)" : "ROUND(SUM(SaleHead.Hsl/IIF(UnitCode.ProcMemo=0,1,UnitCode.ProcMemo)*SaleDetail.LPrice),4)") + @" AS UnitSUM
                            ," + (model.IntUnit == 1 ? "SUM(SaleHead.Hsl)*MAX(Ptype.LsPrice)" : "SUM(SaleHead.Hsl)*MAX(SaleDetail.LPrice)") + @"  AS LStotalSUM
                            ," + (model.IntUnit == 1 ? "SUM(SaleHead.Hsl)*MAX(ProcLsPrice.UPrice)" : "SUM(SaleHead.Hsl)/IIF(MAX(UnitCode.ProcMemo)=0,1,MAX(UnitCode.ProcMemo))*MAX(SaleDetail.LPrice)") + @"  AS LStotal
                            ,SUM(SaleHead.SMoney) AS PJE";

                // The customer columns use MAX because the rows are aggregated.
                strsql += @",MAX(Customer.CustomerCode) AS CustomerCode
                            ,MAX(Customer.CustomerName) AS CustomerName
                            ,MAX(VenderCustomer.ContactName) AS CustomerContactName
    ,MAX(VenderCustomer.ContactPhone) AS CustomerContactPhone";


                // Sale unions barcode quantities from detail rows whose barcode INFlag is not 2
                // with INFlag 2 barcodes of SaleFlag 1 sales that pass the date and product
                // filters, followed by the returns union. The joins and the text returned by
                // GetJoinSql complete the statement.
                strsql = strsql + @"
            FROM (SELECT ISNULL(t_BarCodeForPrint.PCode,Pcode.Pcode) AS Pcode,t_BarCodeForPrint.SaleHeadID, ISNULL(t_BarCodeForPrint.PtypeQty,VSaleDetail.Hsl) AS Hsl
                    FROM  t_BarCodeForPrint RIGHT JOIN (SELECT * FROM VSaleDetail WHERE VSaleDetail.SaleType>0) VSaleDetail 
											             ON t_BarCodeForPrint.SaleDetailID = VSaleDetail.SaleDetailID
											             AND t_BarCodeForPrint.CompanyCode = VSaleDetail.CompanyCode
                                                                      LEFT JOIN Pcode On VSaleDetail.PtypeID=Pcode.PtypeID and VSaleDetail.UnitCode=Pcode.UnitCode

                  WHERE t_BarCodeForPrint.INFlag<>2 

                UNION ALL 

                  SELECT t_BarCodeForPrint.PCode,t_BarCodeForPrint.SaleHeadID,t_BarCodeForPrint.PtypeQty AS Hsl
                    FROM VSaleHead
                   INNER JOIN t_BarCodeForPrint ON VSaleHead.SaleHeadID = t_BarCodeForPrint.SaleHeadID 
										             AND t_BarCodeForPrint.COmpanyCode = VSaleHead.CompanyCode
                   WHERE t_BarCodeForPrint.INFlag = 2 and VSaleHead.SaleFlag=1 AND VSaleHead.SaleType>0 " + strDTCondition + strCalcPtypeIDCondition
                 + UNIONstr
                            + @" ) Sale
            INNER JOIN SaleHead ON Sale.SaleHeadID=SaleHead.SaleHeadID and SaleHead.Pos IS NOT NULL
            INNER JOIN Customer ON SaleHead.CustomerCode = Customer.CustomerCode AND SaleHead.CompanyCode = Customer.CompanyCode
            INNER JOIN Pcode ON Sale.PCode = Pcode.Pcode
            INNER JOIN Vender ON SaleHead.MainVendorID = Vender.VendorID
            INNER JOIN Ptype ON SaleHead.CompanyCode = Ptype.CompanyCode AND Pcode.Ptypeid = Ptype.Ptypeid" + strClassNos + @"
            INNER JOIN Top10Server.UnitCode ON UnitCode.UnitCode=Pcode.UnitCode
            left JOIN SaleDetail ON SaleHead.SaleHeadID=SaleDetail.SaleHeadID AND Ptype.Ptypeid=SaleDetail.Ptypeid AND Pcode.UnitCode=SaleDetail.UnitCode
            left JOIN t_BarCodeForPrint  ON Sale.SaleHeadID = t_BarCodeForPrint.SaleHeadID AND Sale.PCode = t_BarCodeForPrint.Pcode
            LEFT JOIN ProcLsPrice ON Pcode.Ptypeid=ProcLsPrice.Ptypeid AND Pcode.UnitCode=ProcLsPrice.UnitCode
            LEFT JOIN 
(
	SELECT CompanyCode,InvestID,ParentCode
	FROM dbo.EnumTable
	WHERE CompanyCode = " + Model.PublicClass.ConvertObjToInt(model.CompanyCode) + @" AND ModelName = 'CustomType'
)  EnumTable  ON Ptype.InvestID = EnumTable.InvestID
            LEFT JOIN Customer CurrentCustomer ON Customer.CompanyCode = CurrentCustomer.CompanyCode AND PosNo.AreaCode = CurrentCustomer.AreaCode AND EnumTable.ParentCode <> PosNo.AreaCode
            LEFT JOIN Vender VenderCustomer ON CurrentCustomer.CustomerID = VenderCustomer.CustomerID " + GetJoinSql(strSearch, model, strDTCondition, strCalcPtypeIDCondition, strClassNos, string.Empty);
                // The rows are ordered by PtypeID.
                strsql += @" ORDER BY" + strOrderBy;
            }
            else
            {
                string strfield = "";
                // The extra columns follow IntClassification, checked in this order: 0 or 4 adds
                // product and vendor columns, ChildSingle adds the child vendor, and 1 or 5 adds
                // customer columns. Any other value adds none.
                if (model.IntClassification == 0 || model.IntClassification == 4)
                {
                    strfield = ",Ptype.PtypeID,Ptype.CommonName,Ptype.DM as PTypeDM,Vender.VenderPYM as PYM,Vender.VendorID,Vender.ContactName ";
                }
                else if (model.IntClassification == Model.PublicClass.ConvertObjToInt(Model.PublicClass.Classification.ChildSingle))
                {
                    strfield = ",ChildVender.VendorID ";
                }
                else if (model.IntClassification == 1 || model.IntClassification == 5)
                {
                    strfield = ",Customer.CustomerCode,Customer.CustomerName,VenderCustomer.ContactName AS CustomerContactName,VenderCustomer.ContactPhone AS CustomerContactPhone ";
                }
                // Company code 363819 also gets OtherBillCode, khzt and sl6. The inner queries
                // select real values for these only for that company and 0 for all others.
                if (model.CompanyCode.TryToInt() == 363819)
                {
                    strfield += ",VSaleHead.OtherBillCode,VSaleHead.khzt,VSaleHead.sl6  ";
                }
                if (model.ExportType.TryToInt() == 1)
                {
                    // ispro is '1' when ProcPriceModel has a row for the same product and unit on
                    // the sale's calendar day, compared as yyyy-mm-dd through style 120, and '0'
                    // otherwise.
                    strfield += @",ispro = (
                        CASE WHEN NOT EXISTS (SELECT * FROM ProcPriceModel WHERE CONVERT(varchar(10),ProcPriceModel.CalcDate,120) = CONVERT(varchar(10), VSaleHead.RDate,120) 
                        AND ProcPriceModel. Ptypeid   = SaleDetail.Ptypeid
                        AND ProcPriceModel. UnitCode = SaleDetail.UnitCode) THEN '0' ELSE '1' END
                    )";
                }

                // The inner Sale set unions SaleHead and VSaleHead detail rows grouped per bill,
                // product and unit. Without the anonymous-sale permission, bills accepted by
                // f_GetSaleHeadList_AmHeads also pass. IsTmFlag is 2 for a null CabinetInFlag and
                // CabinetInFlag + 1 otherwise, so 0 gives 1. The ChildVender join is added only
                // for ChildSingle and ChildrenAll, and the SaleDetail join only for ExportType 1,
                // whose ispro column reads SaleDetail.
                strsql = @"
                            SELECT " + strtabtype + @",ROW_NUMBER() Over(Order BY" + strOrderBy + @") AS RowID
                                  " + strfield + @"
                                  ," + (model.IntUnit == 1 ? "MAX(UnitCode.UnitName)" : "MAX(SaleDetail.UnitCodeName)") + @" AS UnitName
                                  ," + (model.IntUnit == 1 ? "MAX(UnitCode.ProcMemo)" : "1") + @" AS ProcMemo
                                  ," + (model.IntUnit == 1 ? "MAX(Ptype.UnitCode)" : "SaleDetail.UnitCode") + @" AS UnitCode
                                  ," + (model.IntUnit == 1 ? "ROUND(SUM(Sale.Hsl),4)" : "ROUND(SUM(Sale.Hsl)/Max(UnitCode.ProcMemo),4)") + @" AS PQty
                                  ,ROUND(SUM(IIF(Ptype.ProcHighprice=0, Sale.Hsl*Ptype.JHPrice , Sale.Hsl * Ptype.ProcHighprice)),4) AS PJE_CostPrice
                                  ," + (model.IntUnit == 1 ? "ROUND(SUM(Hsl*Ptype.LsPrice),4)" : "ROUND(SUM(Sale.Hsl*SaleDetail.LPrice),4)") + @" AS PJE_LsPrice
                                  ," + (model.IntUnit == 1 ? "ROUND(SUM(Sale.Hsl*ProcLsPrice.UPrice),4)" : "ROUND(SUM(Sale.Hsl/IIF(UnitCode.ProcMemo=0,1,UnitCode.ProcMemo)*SaleDetail.LPrice),4)") + @" AS UnitSUM
                                  ," + (model.IntUnit == 1 ? "SUM(Hsl)*MAX(Ptype.LsPrice)" : "SUM(Hsl)*MAX(SaleDetail.LPrice)") + @" AS LStotalSUM
                                  ," + (model.IntUnit == 1 ? "SUM(Hsl)*MAX(ProcLsPrice.UPrice)" : "SUM(Hsl)/IIF(MAX(UnitCode.ProcMemo)=0,1,MAX(UnitCode.ProcMemo))*MAX(SaleDetail.LPrice)") + @" AS LStotal
                                  ,SUM(SaleMoney) AS PJE
                            from(
                                    SELECT SaleHead.SaleHeadID
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "SaleHead.sl6") + @" AS OtherBillCode
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "SaleHead.khzt") + @" AS khzt
                                          ,SaleDetail.PtypeID
                                          ,SaleDetail.UnitCode
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "SaleHead.sl6") + @" AS sl6
                                          ,IIF(CabinetInFlag is NULL, 2, IsNull(CabinetInFlag, 0) + 1) as IsTmFlag
                                          ,SUM(SaleDetail.Hsl)  AS Hsl
                                          ,SUM(IIF(SaleDetail.DeliveryFlag<>1,SaleDetail.SMoney,SaleDetail.SMoney-SaleHead.sl9)) AS SaleMoney
                                          ,SaleHead.RDate
                                          ,SaleHead.CompanyCode
                                          ,SaleHead.IsDigits
                                          ,Customer.CustomerID
                                          ,SaleHead.MainVendorID
                                          ,SaleHead.CustomerCode
                                    FROM SaleHead LEFT JOIN SaleDetail 
                                    ON SaleHead.SaleHeadID=SaleDetail.SaleHeadID 
                                    left join PosNo on SaleHead.Pos = PosNo.Pos and SaleHead.CompanyCode = PosNo.CompanyCode
                                    left join Customer on SaleHead.CustomerCode = Customer.CustomerCode and SaleHead.CompanyCode = Customer.CompanyCode
                                    left join Vender Vc on Customer.CustomerID = Vc.CustomerID 
                                    WHERE   (SaleDetail.SaleType=1 
                                              " + (intHasPower != 1 ? "OR dbo.f_GetSaleHeadList_AmHeads(SaleHead.SaleHeadID)=1" : "") + @")
                                    and IFMemo = 0 " + strDTCondition + @"
                                    GROUP BY SaleHead.SaleHeadID
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "SaleHead.sl6") + @"
                                          ,SaleDetail.PtypeID
                                          ,SaleDetail.UnitCode
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "SaleHead.sl6") + @"
                                          ,IIF(CabinetInFlag is NULL, 2, IsNull(CabinetInFlag, 0) + 1)
                                          ,SaleHead.RDate
                                          ,SaleHead. CompanyCode
                                          ,SaleHead. IsDigits
                                          ,Customer.CustomerID
                                          ,SaleHead.MainVendorID
                                          ,SaleHead.CustomerCode
                        UNION ALL
                                    SELECT VSaleHead.SaleHeadID
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "VSaleHead.sl6") + @" AS OtherBillCode
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "VSaleHead.khzt") + @" AS khzt
                                          ,VSaleDetail.PtypeID
                                          ,VSaleDetail.UnitCode
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "VSaleHead.sl6") + @" AS sl6
                                          ,IIF(CabinetInFlag is NULL, 2, IsNull(CabinetInFlag, 0) + 1) as IsTmFlag
                                          ,SUM(ISNULL(t_BarCodeForPrint.PtypeQty,VSaleDetail.Hsl))  AS Hsl
                                          ,SUM(IIF(VSaleDetail.DeliveryFlag<>1,IIF(CabinetInFlag<>1,VSaleHead.TotalMoney,VSaleHead.sl3),VSaleDetail.SMoney-VSaleHead.sl9)) AS SaleMoney
                                          ,VSaleHead.RDate
                                          ,VSaleHead.CompanyCode
                                          ,VSaleHead.IsDigits
                                          ,Customer.CustomerID
                                          ,VSaleHead.MainVendorID
                                          ,VSaleHead.CustomerCode
                                    FROM vSaleHead
                                    INNER JOIN VSaleDetail ON vSaleHead.SaleHeadID = VSaleDetail.SaleHeadID 
                                    LEFT join t_BarCodeForPrint ON VSaleHead.SaleHeadID = t_BarCodeForPrint.SaleHeadID 
                                                                AND VSaleDetail.SaleDetailID = t_BarCodeForPrint.SaleDetailID 
                                    left join PosNo on vSaleHead.Pos = PosNo.Pos and vSaleHead.CompanyCode = PosNo.CompanyCode
                                    left join Customer on vSaleHead.CustomerCode = Customer.CustomerCode and vSaleHead.CompanyCode = Customer.CompanyCode
                                    left join Vender Vc on Customer.CustomerID = Vc.CustomerID
                                    WHERE   (VSaleDetail.SaleType=1 
                                             " + (intHasPower != 1 ? "OR dbo.f_GetSaleHeadList_AmHeads(VSaleHead.SaleHeadID)=1" : "") + @" )
                                    and IFMemo = 0 " + strDTCondition + @"
                                    GROUP BY VSaleHead.SaleHeadID
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "VSaleHead.sl6") + @"
                                          ,VSaleDetail.PtypeID
                                          ,VSaleDetail.UnitCode
                                          ," + (model.CompanyCode.TryToInt() != 363819 ? "0" : "VSaleHead.sl6") + @"
                                          ,IIF(CabinetInFlag is NULL, 2, IsNull(CabinetInFlag, 0) + 1)
                                          ,VSaleHead.RDate
                                          ,VSaleHead.CompanyCode
                                          ,VSaleHead.IsDigits
                                          ,Customer.CustomerID
                                          ,VSaleHead.MainVendorID
                                          ,VSaleHead.CustomerCode) AS Sale
                                    INNER JOIN Ptype ON Sale.PtypeID=Ptype.PtypeID" + strClassNos + @"
                                    INNER JOIN UnitCode ON Sale.UnitCode=UnitCode.UnitCode
                                    LEFT JOIN ProcLsPrice ON Sale.Ptypeid=ProcLsPrice.Ptypeid AND Sale.UnitCode=ProcLsPrice.UnitCode AND Ptype.ProcessLevel = 1
                                    LEFT JOIN Customer ON Sale.CustomerID = Customer.CustomerID
                                    LEFT JOIN Vender ON Sale.MainVendorID = Vender.VendorID
                                    " + (model.IntClassification == Model.PublicClass.ConvertObjToInt(Model.PublicClass.Classification.ChildSingle)
                        || model.IntClassification == Model.PublicClass.ConvertObjToInt(Model.PublicClass.Classification.ChildrenAll)
                        ? @" LEFT JOIN Vender ChildVender ON Ptype.ChildID = ChildVender.VendorID" : "") + @"
                                    " + (model.ExportType.TryToInt() == 1 ? @" LEFT JOIN SaleDetail WITH(NOLOCK) ON Sale.SaleHeadID = SaleDetail.SaleHeadID AND Sale.PtypeID = SaleDetail.PtypeID AND Sale.UnitCode = SaleDetail.UnitCode" : "") + @"
                                    WHERE 1=1 " + strCalcPtypeIDCondition + @"
                                    ORDER BY" + strOrderBy;
            }
            // The statement runs through MySqlHelper on PhoneBLL.connectionString, not on a
            // per-request database name.
            DataTable dt = MySqlHelper.GetDataTable(DBUtility.PhoneBLL.connectionString, CommandType.Text, strsql);
            return dt;
        }

        /// <summary>
        /// Converts value to text and doubles each single quote so it can sit inside a quoted SQL
        /// literal; for example, O'Neil becomes O''Neil. Convert.ToString turns a null object into
        /// an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
