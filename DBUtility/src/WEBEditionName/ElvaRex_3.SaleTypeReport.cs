using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    //ElvaRex_3
    partial class ElvaRex_3: BaseWEBEditionName
    {
        #region 客户类别报表

        /// <summary>
        /// 客户类别报表
        /// </summary>
        /// <param name="lastLevel">是否末级</param>
        /// <param name="graspField">下钻字段</param>
        /// <param name="beginDate">开始时间</param>
        /// <param name="endDate">开始结束</param>
        /// <param name="ptypeName">类别名称</param>
        /// <param name="parID">上级ID</param>
        /// <param name="dbName">数据库名称</param>
        public override Dictionary<string, object> GetSaleTypeReport(bool lastLevel, string graspField, string beginDate, string endDate
           , string ptypeName, string saleTypeID, string parID, int pageIndex, int pageSize, string dbName, bool isPage)
        {

            DbHelperSQL dbHelperSQL = DbHelperSQLP.GetDbHelperSQL(ConstValue.GetConnectionSQL(), dbName);

                    string dateWhere = string.Empty;
                    string typeWhere = string.Empty;

            if (SqlAdapter.checkStrIsNull(ptypeName))
            {
                var curID = parID == "0" ? "00" : parID;
                if (lastLevel)
                {
                    if (parID == "0")
                    {
                        typeWhere = string.Format("LEN(A.SaleTypeID)>2 ");
                        dateWhere = "";
                    }
                    else
                    {
                        typeWhere = string.Format(@"A.SaleTypeID = '{0}' OR (ISNULL(A.SaleTypeID,'')='' AND B.SaleTypeName IS NULL  AND '{1}'<>'00') ", EscapeSql(parID), EscapeSql(parID));
                        dateWhere = "";
                    }
                }
                else
                {
		            typeWhere = string.Format(@"A.SaleTypeID = '{0}' OR (ISNULL(A.SaleTypeID,'')='' AND B.SaleTypeName IS NULL  AND '{1}'<>'00') ", EscapeSql(parID), EscapeSql(parID));

                    dateWhere = string.Format(@"", EscapeSql(parID), EscapeSql(curID));
                }
            }
            else
            {
                typeWhere = string.Format(" AND t.SaleTypeName='{0}' ", EscapeSql(ptypeName), EscapeSql(ptypeName));
                dateWhere = "";
            }

            string strSql = string.Format("EXEC pro_Sale_SaleTypeSearch '{0}'", EscapeSql(typeWhere));
            int totalRows = 0;
            DataTable dt = dbHelperSQL.GetDataWithPagination(strSql, pageIndex
                , pageSize, isPage, out totalRows);

            string[] typeSerial = dt.AsEnumerable().Select(d => d.Field<string>("NodeSerial")).ToArray();
            string cond = DBUtility.SqlAdapter.JoinInSql("NodeSerial", typeSerial);

            string sqlWhere = string.Format(@"
             SELECT * FROM 
             (SELECT A.*,B.*,F.AgencyName CustomerName
             FROM recSale A INNER JOIN recSaleDetail B ON A.SaleID = B.SaleID
             INNER JOIN dtbPType PT ON B.PTypeID = PT.PTypeID  
             LEFT JOIN v_SaleTypeLevel T ON  T.SaleTypeID = A.SaleTypeID
             LEFT JOIN bsAgency F ON A.AgencyID=F.AgencyID
             WHERE ISNULL(IsCheck,0)=1 AND IsMarketingTeam=0 {0} AND {1} 
			  ) M 
             PIVOT
             (
             SUM(BulkQty*Discount*Price+TaxAmount+Discount2)
             FOR ISNULL(SaleTypeID,'00') IN({2})
             ) T
             {3}", dateWhere, cond, totalRows > 0 ? dateWhere : "[00]", typeWhere);

            string tmpSql1 = string.Format(@"
                            SELECT {5} AS item
                            ,Qty = convert(decimal(18, 4), sum(ISNULL(BulkQty, 0))) {0}
                            FROM (
                            SELECT
	                        A.SaleTypeID, C.ColorName, G.ModelName, PO.POrderNo, USR.CusPoNo, WH.WareHouseName, ar.Custypename
	                        ,PP.PPartCode, PP.PartName, M.MeasureName, A.SaleDepID, A.SaleAreaID, A.SaleID, A.SaleNo, A.SaleDate, A.EmployeeID, A.AgencyID
	                        ,A.TaxTypeID, A.YearMonth, A.BillTypeID, B.SaleDetailID, B.PlanID, B.PTypeID, B.BulkQty, B.ColPerKg, B.LancelQty, B.PackQty, B.CountQty, B.StdQty
	                        ,B.Qty, B.Price, B.Discount, B.ColorID, B.ModelID, B.WHID, B.MainID, B.ApartCode, B.PartCode, B.UnitMultiple, B.UnitID, B.OldDetailID, B.TaxRate, B.TaxAmount
	                        ,B.Discount2, B.CusBarCode, B.CusPartCode, B.CusPartName, B.CusColorName, B.CusModelName, B.CusMeasureName, B.CusStdQty, B.CusQty, B.CusPrice, B.CusUnitID, B.CostsField1
	                        ,B.CostsField2, B.CostsField3, B.CostsField4, B.CostsField5, B.CostsField6, B.LastUpDateTime, B.LastUserID, B.CancelType, B.CancelNum, B.IsUrgentOrder, B.UrgentPlaceDays
	                        ,B.StdPrice, B.StyleDesc, B.ProductModel, B.ModelDesc, B.ModelNumber, B.PJ_WH, B.PJ_PartCode, B.PJ_ColorID, B.PJ_MeasureID, B.PJ_Qty, B.PJ_Price, B.DevRate, B.SupplierID
	                        ,B.IsLvLiao, B.ReserveBit, B.RefPrice1, B.RefPrice2, B.RefPriceRemark, B.CustomerAccount, B.ReserveDec1, B.ReserveDec2, B.ReserveDec3, B.ReserveDec4, B.ReserveDec5, B.KUAN, B.GAO
	                        ,B.CHANG, B.BoxLong, B.BoxWide, B.BoxHigh, B.IsBianMa, G1.ModelCode, USR.SysCusPartCode, USR.ZZ_LineUnit, USR.ZZ_LineStandard, USR.ZZ_CPUnit, USR.ZZ_CPStandard, USR.ZZ_GYUnit
	                        ,USR.ZZ_GYStandard, USR.ZZ_DGStandard, USR.ZZ_GYPrice
                            ,Qcates.EXName CUST
                            FROM recSale A
                        INNER JOIN bsAgency F ON A.AgencyID = F.AgencyID
	                    INNER JOIN bsCustomerType AR ON A.CustomerTypeID = AR.CustomerTypeID
                        INNER JOIN recSaleDetail B ON A.SaleID = B.SaleID
                        INNER JOIN dtbPType PT ON B.PTypeID = PT.PTypeID
                        /*INNER JOIN recStoreDetail C ON B.SaleDetailID = C.InvoiceDetailID */
                        /*INNER JOIN recStore D ON C.StoreID = D.StoreID*/
	                        /*LEFT JOIN bsEmployee E ON A.EmployeeID = E.EmployeeID*/
	                        LEFT JOIN v_SaleTypeLevel t ON t.SaleTypeID = A.SaleTypeID
                        LEFT JOIN dtbColor C ON B.ColorID = C.ColorID
                        LEFT JOIN dtbModel G ON B.ModelID = G.ModelID
                        LEFT JOIN dtbModel G1 ON B.MainID = G1.ModelID
	                        LEFT JOIN dtbPorder PO ON B.PlanID = PO.PorderID
                        LEFT JOIN dtbUSRPTypeRule USR ON USR.PTypeID = B.PTypeID AND USR.AgencyID = F.AgencyID
                        LEFT JOIN bsWarehouse WH ON B.WHID = WH.WareHouseID
	                        LEFT JOIN dtbPPart PP ON USR.PartCode = PP.PPartCode 
	                        LEFT JOIN dtbMeasure M ON USR.ZZ_CPUnit = M.MeasureID
                            LEFT JOIN cstClass Qc ON G.CLASS = Qc.Code
                            LEFT JOIN cstClass Fac ON G.Bmodel = Fac.Code
                            LEFT JOIN cstCateXml Qcates ON  Qcates.CategoryCode = Fac.ESName AND Qcates.CustomerCode = 'CUST'
	                            ) A
                            WHERE (IsCheck = 1) AND (IsMarketingTeam = 0) AND (SaleDate >= '{1}') AND (SaleDate <= '{2}') {4} {3}
                            GROUP BY {5}
                            ORDER BY {5}", "FIELD"
                    , EscapeSql(beginDate), EscapeSql(endDate), SqlAdapter.checkStrIsNull(ptypeName) ? "AND (" + typeWhere + ")" : typeWhere, dateWhere
                    , SqlAdapter.BeginsWithIllegalCharacter(graspField) ? graspField : "A." + graspField);//是否包含一些运算符号，包含则不加

            #region 返回页面

            Dictionary<string, object> dict = new Dictionary<string, object>(11);

            dict[ConstValue.returnData] = dt;
            dict["columnCount"] = totalRows;
            dict["sqlWhere"] = dbHelperSQL.Query(sqlWhere);
            dict["tmpSql1"] = dbHelperSQL.Query(tmpSql1);
            return dict;
            #endregion
        }

#if false // repeat of ElvaRex_3.SaleReportPriceList.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
        #endregion
    }
}
