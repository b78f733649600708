using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
      public override DataTable GetATypeTotalReport(GetATypeTotalReportRootObject model)
        {
            string strSqlWhereGalnevex = "";
            string strDateWhereGalnevex = "";
            string strDateTypeGalnevex = "";
            string strKCHZColNameGalnevex = "";
            int intReturnList = 1;

            strSqlWhereGalnevex = strSqlWhereGalnevex + FilerExist(model.CompanyID, "KCHZ", "GetATypeTotalReport", model.UserID);
            if (model.DateType == "-1")
            {
                strDateWhereGalnevex = " AND KCWH_left.WHSL <> 0 ";
                strDateTypeGalnevex = "-1";
            }
            else
            {
                strDateWhereGalnevex = " AND KCWH_left.DateType = ''" + EscapeSqlLiteral(EscapeSqlLiteral(model.DateType)) + "''";
                strDateTypeGalnevex = EscapeSqlLiteral(model.DateType);
            }
            //根据参数确认是否根据单位换算区分数量
            if (model.OnPkg == "1")
            {
                strKCHZColNameGalnevex = "CASE WHEN MATERIAL.Unit > 0 THEN RTRIM(CAST(ROUND(SUM(KCWH_left.WHSL) % dbo.FN_ConvertToInt((dbo.FN_ToInt(MATERIAL.Unit, 699)), 699), 0) AS DECIMAL(23, 0)))  + LEFT(dbo.FN_ConvertToChar(MATERIAL.big, 4), dbo.FN_ConvertToInt((CHARINDEX('*', dbo.FN_ConvertToChar(MATERIAL.big, 4)) - 1), 699)) + CAST(ROUND(SUM(KCWH_left.WHSL) / dbo.FN_ConvertToInt((dbo.FN_ToInt(MATERIAL.Unit, 700)), 700), 0) AS DECIMAL(23, 0)) + RIGHT(MATERIAL.big, dbo.FN_ConvertToInt(dbo.FN_ConvertToChar((LEN(MATERIAL.big) - CHARINDEX('*', MATERIAL.big)), 4), 701)) ELSE MATERIAL.big END AS 总数量,   ";
                strKCHZColNameGalnevex = strKCHZColNameGalnevex + "CASE WHEN MATERIAL.Unit > 0 THEN RTRIM(CAST(ROUND(SUM(KCWH_left.WHSL) % dbo.FN_ConvertToInt((dbo.FN_ToInt(MATERIAL.Unit, 699)), 699), 0) AS DECIMAL(23, 0))) + LEFT(dbo.FN_ConvertToChar(MATERIAL.big, 4), dbo.FN_ConvertToInt((CHARINDEX('*', dbo.FN_ConvertToChar(MATERIAL.big, 4)) - 1), 699)) + CAST(ROUND(SUM(KCWH_left.WHSL) / dbo.FN_ConvertToInt((dbo.FN_ToInt(MATERIAL.Unit, 700)), 700), 0) AS DECIMAL(23, 0)) + RIGHT(MATERIAL.big, dbo.FN_ConvertToInt(dbo.FN_ConvertToChar((LEN(MATERIAL.big) - CHARINDEX('*', MATERIAL.big)), 4), 701)) ELSE MATERIAL.big END AS 结余数量,   ";
            }
            else if (model.OnPkg == "0")
            {
                strKCHZColNameGalnevex = "RTRIM(ROUND(SUM(KCWH_left.WHSL), 0))  + MATERIAL.big AS 总数量 , RTRIM(ROUND(SUM(KCWH_left.WHSL), 0))  + MATERIAL.big AS 结余数量,";
            }
            else
            {
                strKCHZColNameGalnevex = "KCWH_left.WHSL AS 总数量, KCWH_left.WHSL AS 结余数量,";
            }

            //查询
            string strQuerySql = "SELECT REPLACE(ARRAY_AGG(t.company_id)::text,'{{','(')::text as COMPANYID INTO TEMP T FROM  por_http_twms_user_rights t WHERE by_column8 = '0' " + strSqlWhereGalnevex + ";REPLACE(T.COMPANYID, '}}', ')')::text into v_company_id from T; P_GetKCTotalOperator_Monitor ( '{0}', '{2}', {3} " + intReturnList + ", '" + strSqlWhereGalnevex + " {1}', " + intReturnList + " ); RETURN NEXT v_ReturnCursor;";
            string winKCHZQueryGalnevex = string.Format(strQuerySql, EscapeSqlLiteral(model.DateType), strDateWhereGalnevex, strDateTypeGalnevex, strKCHZColNameGalnevex);
            return PgHelper.Query(SQLUnityUtility.GetYHSLDBName(model.CompanyID), winKCHZQueryGalnevex).Tables[0];
        }

        public override DataTable GetATypeTotalDetailList(GetATypeTotalDetailReportRootObject model)
        {
            string strSqlWhereGalnevex = "";

            #region 处理附加条件
            strSqlWhereGalnevex = strSqlWhereGalnevex + FilerExist(model.CompanyID, "KCHZ", "GetATypeTotalDetailList", model.UserID);

            #endregion
            //查询
            string winKCHZQueryDetailGalnevex = string.Format(@"select T.BillTypeFID 排序,T.RKDD as 日期,T.Number AS 单号,TypeName AS 类型,MATERIAL.GoodsNO 料号,MATERIAL.Name 物料名称,MATERIAL.Model 规格型号,MATERIAL.Style 品牌,MATERIAL.GoodsNO3 图纸编码,SIGNED_TNO AS 供应商,MATERIAL.Customer AS 客户编码,
MATERIAL.QUALITY 材质, MATERIAL.size as 外形尺寸,MATERIAL.SIZES 配方,
MATERIAL.unit1 单位,MATERIAL.unit as 单位换算,MATERIAL.big as 基础数量单位,ROUND(t.Price,4) as 单价,
T.WHSL,T.ROUNDADD 进位数,T.BYADCW 按箱尾差,T.BYADDNUM 按箱数,T.BCSL 分拣数量, T.BillNo as 单据号,
T.Courier as 快递单号,T.Invoices as 快递发票,DATEADD(DAY,cast(MATERIAL.KeepDayNum as INT),T.PRODUCTIONDATE) as 有效日期,T.PRODUCTIONDATE as 生产日期,
MATERIAL.KeepDayNum as 保质期天数,MATERIAL.TURNAROUND as 周转天数,MATERIAL.PACKAGINGS as 包装,BARCODE as 条码,BarcodeOther as 副条码,IQCID AS 批号,
(T.BeginDate) as 计划开始,(T.EndDate) as 计划结束,(T.EndDateSJ) as 实际结束,
BLOCK 区块,FLOOR 楼层,CABINET 柜体,CC 层次,KC_ZONE.ZoneCategory 库区1,KC_ZONE.Zone 库区2,
Gdkind1 as 客户代码,GdKind2 as 客户简称, (T.StockFID) as 仓库编码,KC_ZONE.Zone as 库位条码,
Batch as 批次条码,Pallet as 托盘条码,Container as 容器条码,Shipment as 出货通知,KOrderid as 销售编码,QATYPE as 品管类型,QATypeRemark as 品管类型备注, Location as 移出库位, Location1 as 目标库位  
from (select '1' as BillTypeFID,BillNumberID as Number,PursOut.UPrice as Price,'仓库入仓库' as TypeName,BeginDate,PursOut.EndDate as EndDateSJ,PursOut.EndDate,get_date(CreateDate) AS RKDD,
WLID as MaterialFID,StockFID,WHSL ,Courier,Invoices,BCSL,ROUNDADD,BYADCW,BYADDNUM,WLZTCode as BarcodeOther,PursOut.Zone as Location1,PursOut.ZoneFrom as Location,IQCID,BarCode,Pallet,Container,BillNo,IQCType as QATYPE ,IQCTypeRemark as QATypeRemark,KB.PRODUCTIONDATE   
from PRO_StockBillItem_rb_bak KB
join PRO_StockBill_rb_bak PursOut on PursOut.FID = KB.FID  
 WHERE 1 = 1 AND PursOut.Valid = 1    AND isNull(IsPendingDeleted, 0) <> 1   and create_date >='{0} 00:00:00' and create_date <='{1}  23:59:59' and BillTypeFID = 11   
  union all    
select '2' as BillTypeFID,PND.Number,PND.UPrice as Price,'盘点单' as TypeName,PND.CountDate AS BeginDate,PND.EndDate as EndDateSJ,PND.EndDate,get_date(PND.CountDate) AS RKDD,  
 PND.MaterialFID,PND.StockFID,(case when PND.Qty > PND.InCount then CASE WHEN PND.Qty > PND.HandlingUnit  THEN CEILING(PND.Qty - PND.InCount) ELSE PND.Qty - PND.InCount END ELSE case when PND.InCount > PND.HandlingUnit  then CEILING(PND.InCount - PND.Qty) ELSE PND.InCount - PND.Qty end  end) as WHSL
  ,'' as Courier,'' as Invoices,null as BCSL,'' as ROUNDADD ,'' as BYADCW,'' as BYADDNUM,'' as BarcodeOther,N.Zone as Location1,PND.Zone as Location,'' as IQCID,BarCode, '' as Pallet,'' as Container,'' as BillNo,'' as QATYPE ,'' as QATypeRemark  
  from PRO_StockPandian_rb_bak PND  
   WHERE 1 = 1 AND PND.mtfid1515 = 0 AND PND.Valid = 1 and PND.CountDate >='{0} 00:00:00' and PND.CountDate <='{1}  23:59:59' ) T   
  INNER JOIN BAS_Material_rb_bak MATERIAL ON MATERIAL.FID = T.MaterialFID left join KC_ZONE on KC_ZONE.ID = (SELECT IIF((SELECT COUNT(1) FROM sysconfig WHERE sysconfig.Ckey = 'WMS.WMSUseTunnel' AND sysconfig.Cvalue = '1')>0, ( SELECT Tunnel.ZoneFID FROM BAS_Tunnel_rb_bak Tunnel WHERE Tunnel.ID = T.Location1), (SELECT Tunnel.ZoneFID FROM BAS_Tunnel_rb_bak Tunnel WHERE Tunnel.ID = T.Location1)))  where T.StockFID = '{2}' " + strSqlWhereGalnevex + " order by T.BillTypeFID", EscapeSqlLiteral(model.BillDate), EscapeSqlLiteral(model.EndDate), EscapeSqlLiteral(model.StockFID));
            return PgHelper.Query(SQLUnityUtility.GetYHSLDBName(model.CompanyID), winKCHZQueryDetailGalnevex).Tables[0];
        }
        public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            throw new Exception("未实现该功能");
        }

        public override DataTable GetBTypeAPTotalReport(GetBTypeAPTotalReportRootObject model)
        {
            string strSqlWhereGalnevex = "0";
            string strKCZDColOtherGalnevex = string.Empty;
            string strSqlWhereKeyWordGalnevex = string.Empty;
            if (model.OnPkg == "1")
            {
                model.PackageModel = "0";
                model.PKGType = "0";
            }
            else
            {
                model.PackageModel = "PKG" + model.OnPkg;
                if (model.PKGType == "1")
                {
                    model.PKGType = "1";
                }
                else
                {
                    model.PKGType = "0";
                }
            }
            int intKCWLZT = 0;
            if (model.StockID.Trim() == "")
            {
                model.NotGetUnEx = "0";
            }
            else
            {
                intKCWLZT = 1;
            }
            string strColWLZT = "Utility_PkgWLZT_Name";
            if (model.KeyWord != "")
            {
                model.NotGetUnEx = "1";
                strSqlWhereKeyWordGalnevex = " AND (MATERIAL.GoodsNO LIKE ''%" + EscapeSqlLiteral(EscapeSqlLiteral(model.KeyWord)) + "%'' OR MATERIAL.Name LIKE ''%" + EscapeSqlLiteral(EscapeSqlLiteral(model.KeyWord)) + "%'' OR MATERIAL.Model LIKE ''%" + EscapeSqlLiteral(EscapeSqlLiteral(model.KeyWord)) + "%'')";
                strColWLZT = "Utility_PkgWLZT_NameGalnevex";
                intKCWLZT = 2;
            }
            #region 处理不同查询属性
            //model.BTypeIndex = "0","料号/颜色/规格"
            //model.BTypeIndex = "1","料号/颜色"
            //model.BTypeIndex = "2","料号/规格"
            switch (model.BTypeIndex)
            {
                case "0":
                    strKCZDColOtherGalnevex = "StorageQualities AS 颜色, Catagory AS 规格型号, MATERIAL.BarCode AS 条码, ";
                    break;
                case "1":
                    strKCZDColOtherGalnevex = "StorageQualities AS 颜色, ";
                    break;
                case "2":
                    strKCZDColOtherGalnevex = "Catagory AS 规格型号, ";
                    break;
                default:
                    break;
            }
            #endregion

            #region 处理附加条件
            strSqlWhereGalnevex = strSqlWhereGalnevex + FilerExist(model.CompanyID, "KCZD", "GetBTypeAPTotalReport", model.UserID);
            #endregion
            //查询
            string strQuerySql = "SELECT * FROM P_GetStockBalanceRPT_Normal_Galnevex ('{0}' ," + strColWLZT + " ,'" + strSqlWhereGalnevex + "' ," + strColWLZT + " ,{1} ,'" + strSqlWhereGalnevex + "' ,'{2}' ,'" + strSqlWhereKeyWordGalnevex + "' ,0 ) KCZD WHERE KCZD.PkgFlag = " + RequireIntegerToken(model.OnPkg) + RequireIntegerToken(model.PKGType);
            string winKCHZQueryGalnevex = string.Format(strQuerySql, EscapeSqlLiteral(model.StockID), intKCWLZT, strKCZDColOtherGalnevex);
            return PgHelper.Query(SQLUnityUtility.GetYHSLDBName(model.CompanyID), winKCHZQueryGalnevex).Tables[0];
        }

#if false // repeat of EscapeSqlLiteral in IxreDex_12_0.StatsBoardSaleData.cs
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        private static string RequireIntegerToken(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            long parsed;
            if (!long.TryParse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("参数格式不正确");
            }
            return value;
        }
    }
}
