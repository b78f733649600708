using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Model;
using static Model.Web_Query;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;
using DBUtility;
using Holders;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Data.SQLite;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.Data.Common;
using System.Data.OleDb;
using System.Xml.XPath;
using Dapper;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using DBUtility.WEBEditionName;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one,
    /// written here after the sibling named above each.
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        // GetPromoRule_List: as WebEditionQueryProvider.cs
        /// <summary>
        /// Returns the rules of one promotion bill sorted by n_Sort. An unknown bill number gives
        /// an empty table.
        /// </summary>
        public override  DataTable GetPromoRule_List(string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = @"select * from Pm_PromoRule where d_BillNumberID=@d_BillNumberID  order by n_Sort";
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};
           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }

        // GetPromoRulePtype: as WebEditionQueryProvider.cs
       /// <summary>
       /// Product scopes for the bill, grouped by rule through the order on d_PromoRuleID. The
       /// customer, warehouse and staff scope loaders below follow the same pattern.
       /// </summary>
       public override DataTable GetPromoRulePtype(string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = string.Format(@"select * from Pm_PromoRulePtype 
    where d_BillNumberID=@d_BillNumberID order by d_PromoRuleID"); 
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};

           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }

        // GetPromoRuleBtype: as WebEditionQueryProvider.cs
       public override DataTable GetPromoRuleBtype( string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = @"select * from Pm_PromoRuleBtype where d_BillNumberID=@d_BillNumberID order by d_PromoRuleID";
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};
           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }

        // GetPromoRuleStock: as WebEditionQueryProvider.cs
       public override DataTable GetPromoRuleStock(string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = @"select * from Pm_PromoRuleStock where d_BillNumberID=@d_BillNumberID order by d_PromoRuleID";
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};
           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }

        // GetPromoRuleEmployee: as WebEditionQueryProvider.cs
       public override DataTable GetPromoRuleEmployee(string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = @"select * from Pm_PromoRuleEmployee where d_BillNumberID=@d_BillNumberID order by d_PromoRuleID";
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};
           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }

        // GetBelratorEmployeeTable: as WebEditionQueryProvider.cs
       /// <summary>
       /// Pages by skipping the first PageIndex rows, so PageIndex counts rows, not pages. Example:
       /// PageSize 20 and PageIndex 40 returns employees 41 to 60 in d_EmployeeID order.
       /// </summary>
       public override DataTable GetBelratorEmployeeTable(BelratorSelector model, ref int count, string DBName)
       {
           string sqlWhere = "";
           SqlParameter[] paras = new SqlParameter[3];
           // @OrderBy is bound but no query text uses it, so the sort is always by d_EmployeeID
           // whatever the caller asks for.
           paras[0] = new SqlParameter("@OrderBy", !string.IsNullOrWhiteSpace(model.OrderByField) ? model.OrderByField : "d_EmployeeID");
           paras[1] = new SqlParameter("@SearchCode", !string.IsNullOrWhiteSpace(model.SearchText) ? "%" + model.SearchText.Trim() + "%" : "");
           paras[2] = new SqlParameter("@SearchName", !string.IsNullOrWhiteSpace(model.SearchText) ? "%" + model.SearchText.Trim() + "%" : "");
           // Both search parameters carry the same text wrapped in %, so a match on either the
           // code or the name counts.
           sqlWhere = sqlWhere + " where (d_EmployeeID like @SearchCode or EmployeeName like @SearchName)";
           // With no search text the like filter is replaced wholesale, since an empty pattern
           // matches only empty values.
           if (string.IsNullOrWhiteSpace(model.SearchText))
           {
               // The where clause stays in place so the paging query can always append "and" after
               // it.
               sqlWhere = " where 1=1";
           }
           DbHelperSQL dbhelpsqlZp = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           // count is the number of rows that match the filter, taken before paging, so the caller
           // can work out the page count.
           count = dbhelpsqlZp.Query("select d_EmployeeID from Pm_Employee" + sqlWhere, paras).Tables[0].Rows.Count;

           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);
           string[] eid = new string[9];
           eid[0] = "select top ";
           eid[1] = model.PageSize.ToString();
           eid[2] = " * from Pm_Employee";
           eid[3] = sqlWhere;
           eid[4] = " and d_EmployeeID not in (select top ";
           eid[5] = model.PageIndex.ToString();
           eid[6] = " d_EmployeeID from Pm_Employee";
           eid[7] = sqlWhere;
           // The inner and outer queries must sort on the same key; if they differ, the skipped
           // rows and the returned rows can overlap or leave gaps.
           eid[8] = " order by d_EmployeeID) order by d_EmployeeID";
           return dbhelpsql.Query(string.Concat(eid), paras).Tables[0];
       }

        // GetBelratorStockTable: as WebEditionQueryProvider.cs
       /// <summary>
       /// Same paging rules as the employee list, keyed on d_StockID: PageIndex is the number of
       /// rows to skip.
       /// </summary>
       public override DataTable GetBelratorStockTable(BelratorSelector model, ref int count, string DBName)
       {
           string sqlWhere = "";
           SqlParameter[] paras = new SqlParameter[3];
           // The default field name here is d_EmployeeID, but @OrderBy is never used; warehouses
           // always sort by d_StockID.
           paras[0] = new SqlParameter("@OrderBy", !string.IsNullOrWhiteSpace(model.OrderByField) ? model.OrderByField : "d_EmployeeID");
           paras[1] = new SqlParameter("@SearchCode", !string.IsNullOrWhiteSpace(model.SearchText) ? "%" + model.SearchText.Trim() + "%" : "");
           paras[2] = new SqlParameter("@SearchName", !string.IsNullOrWhiteSpace(model.SearchText) ? "%" + model.SearchText.Trim() + "%" : "");
           sqlWhere = sqlWhere + " where (d_StockID like @SearchCode or StockName like @SearchName)";
           if (string.IsNullOrWhiteSpace(model.SearchText))
           {
               sqlWhere = " where 1=1";
           }
           DbHelperSQL dbhelpsqlZp = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           count = dbhelpsqlZp.Query("select d_StockID from Pm_Stock" + sqlWhere, paras).Tables[0].Rows.Count;

           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string[] eid = new string[9];
           eid[0] = "select top ";
           eid[1] = model.PageSize.ToString();
           eid[2] = " * from Pm_Stock";
           eid[3] = sqlWhere;
           eid[4] = " and d_StockID not in (select top ";
           eid[5] = model.PageIndex.ToString();
           eid[6] = " d_StockID from Pm_Stock";
           eid[7] = sqlWhere;
           // The inner and outer orders must match for the skip to line up with the page.
           eid[8] = " order by d_StockID) order by d_StockID";
           return dbhelpsql.Query(string.Concat(eid), paras).Tables[0];
       }

        // GetBelratorBtypeTable: as PunchListQuery.2.cs
        /// <summary>
        /// 取款式档案列表
        /// </summary>
        public override DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            string StrWhere = "";
            SqlParameter[] parameters = { new SqlParameter("@StyleNumber", !string.IsNullOrEmpty(model.Style)?model.Style :""), //搜索关键字
                                        new SqlParameter("@taobao1", !string.IsNullOrEmpty(model.TaoBao)?"%" + model.TaoBao.Trim() + "%":""),
                                        new SqlParameter("@taobao2", !string.IsNullOrEmpty(model.TaoBao)?"%" + model.TaoBao.Trim() + "%":"") };
            StrWhere += " and (@StyleNumber='' or m.StyleNumber=@StyleNumber)";
            if (!string.IsNullOrEmpty(model.TaoBao))
            {
                StrWhere = " and (@StyleNumber='' or m.StyleNumber=@StyleNumber) and (m.TaoBao like @taobao1 or m.StyleNo like @taobao2)";
            }

            count = new DataBase().GetDataBase(DBName).Query("SELECT m.StyleNumberID FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere, parameters).Tables[0].Rows.Count;

            DbHelperSQL dbSql = new DataBase().GetDataBase(DBName);
            string StrSql = "SELECT TOP " + model.PageSize + " m.* FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere
                + " AND m.StyleNumberID NOT IN (SELECT TOP " + model.StartIndex + " m.StyleNumberID FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere
                + " ORDER BY m.UploadTime DESC) ORDER BY m.UploadTime DESC";
            return dbSql.Query(StrSql, parameters).Tables[0];
        }

        // GetBelratorPtypeTable: as WebEditionQueryProvider.2.cs
        public override DataTable GetBelratorPtypeTable(Model.Web_Query.BelratorSelector model, ref int count, string DBName)
        {
            #region 拼接条件
            string strWhere = "";
            SqlParameter[] parameters = SqlParameterArrayFactory.CreateArray(IntConstants.Get(83032));
            string sString = StringResources.GetString(151408);
            if (!Sentinel0052.IsNullOrEmpty(SelectorSerializer.Get(model)))
            {
                sString = SelectorSerializer.Get(model);
            }
            parameters[IntConstants.Get(83036)] = InstanceHolder0927.CreateParameter(StringResources.GetString(151395), sString);
            parameters[IntConstants.Get(83040)] = InstanceHolder0927.CreateParameter(StringResources.GetString(151419), !Sentinel0052.IsNullOrEmpty(LocketToken.Get(model)) ? SingletonHolder0835.Format(StringResources.GetString(139251), Holder048.TrimText(LocketToken.Get(model)), StringResources.GetString(139251)) : "");
            parameters[IntConstants.Get(83044)] = InstanceHolder0927.CreateParameter(StringResources.GetString(151438), !Sentinel0052.IsNullOrEmpty(LocketToken.Get(model)) ? SingletonHolder0835.Format(StringResources.GetString(139251), Holder048.TrimText(LocketToken.Get(model)), StringResources.GetString(139251)) : "");

            #endregion
            strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(154293));

            if ((Sentinel0052.IsNullOrEmpty(LocketToken.Get(model)) ? 1 : 0) == IntConstants.Get(83048))
            {
                strWhere = StringResources.GetString(154332);
            }
            count = QuiverToken.CountRows(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), SingletonHolder0746.Join(StringResources.GetString(154486), strWhere), parameters)), IntConstants.Get(83052))));

            DbHelperSQL DbHelperSQL = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string[] strField = StringArrayFactory.CreateArray(IntConstants.Get(83056));
            strField[IntConstants.Get(83060)] = StringResources.GetString(151751);
            string[] strField2 = strField;
            int index2 = IntConstants.Get(83064);
            int num = InstanceHolder61.Get(model);
            strField2[index2] = PineMarker.BoxValue(ref num);
            strField[IntConstants.Get(83068)] = StringResources.GetString(154581);
            strField[IntConstants.Get(83072)] = strWhere;
            strField[IntConstants.Get(83076)] = StringResources.GetString(1517730);
            string[] strField3 = strField;
            int index3 = IntConstants.Get(83080);
            num = SentinelHolder117.Get(model);
            strField3[index3] = PineMarker.BoxValue(ref num);
            strField[IntConstants.Get(83084)] = StringResources.GetString(1517803);
            strField[IntConstants.Get(83088)] = strWhere;
            strField[IntConstants.Get(83092)] = StringResources.GetString(1517892);
            return InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(DbHelperSQL, SelfHolder034.Build(strField), parameters)), IntConstants.Get(83096));
        }

        // ImportCMPeriodPromotionData: as ElvaRex_3.2.cs
        /// <summary>
        /// 导入商品活动和促销活动(对应商品)
        /// </summary>
        /// <param name="staDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="btypeids">商品</param>
        /// <param name="LoginId">登录人</param>
        /// <param name="DBName">账套</param>
        /// <returns></returns>
        public override bool ImportCMPeriodPromotionData(string staDate, string endDate, string btypeids, string LoginId, string DBName)
        {
            _DBName = DBName;
            string strSql = "EXEC Usp_ImportCMPeriodPromotionData @staDate=@staDate,@endDate=@endDate,@btypeids=@btypeids,@LoginId=@LoginId";
            SqlParameter[] parms = {
                new SqlParameter("@staDate", staDate ?? ""),
                new SqlParameter("@endDate", endDate ?? ""),
                new SqlParameter("@btypeids", btypeids ?? ""),
                new SqlParameter("@LoginId", LoginId ?? "")
            };
            return DbHelperSQL.ExecuteSql(strSql, parms, DBName) > 0 ? true : false;
        }

        // GetDepartmentSelect: as WebEditionQueryProvider.2.cs
        public override DataTable GetDepartmentSelect(string DBName)
        {
            string strSql = StringResources.GetString(157327);
            DataTable Dt_Department = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strSql)), IntConstants.Get(83496));
            return Dt_Department;
        }

        // GetImagesZipFromBtype: as WebEditionQueryProvider.2.cs
        public override DataTable GetImagesZipFromBtype(string where, string DBName)
        {
            string WhereFlag = StringResources.GetString(157487);
            WhereFlag = SingletonHolder80.Concat(WhereFlag, where);
            DataTable Dt_Image = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), WhereFlag)), IntConstants.Get(83500));
            return Dt_Image;
        }

        // GetBelratorWorkBenchUnfinishedBody: as WebEditionQueryProvider.2.cs
        public override DataTable GetBelratorWorkBenchUnfinishedBody(Model.Web_Query.WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName)
        {
            string strWhere = "";
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0953.Get(wufb)) ? 1 : 0) == IntConstants.Get(83504))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(158931), InstanceHolder0953.Get(wufb), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1123.Get(wufb)) ? 1 : 0) == IntConstants.Get(83508))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(158968), SingletonHolder1123.Get(wufb), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1269.Get(wufb)) ? 1 : 0) == IntConstants.Get(83512))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(159007), InstanceHolder1269.Get(wufb), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(Yew.Get(wufb)) ? 1 : 0) == IntConstants.Get(83516))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(159044), Yew.Get(wufb), StringResources.GetString(18361));
            }

            count = QuiverToken.CountRows(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), SingletonHolder0746.Join(StringResources.GetString(159085), strWhere))), IntConstants.Get(83520))));
            DbHelperSQL DbHelperSQL = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string[] strField = StringArrayFactory.CreateArray(IntConstants.Get(83524));
            strField[IntConstants.Get(83528)] = StringResources.GetString(151751);
            strField[IntConstants.Get(83532)] = PineMarker.BoxValue(ref pageSize);
            strField[IntConstants.Get(83536)] = StringResources.GetString(159229);
            strField[IntConstants.Get(83540)] = PineMarker.BoxValue(ref page);
            strField[IntConstants.Get(83544)] = StringResources.GetString(159881);
            strField[IntConstants.Get(83548)] = strWhere;
            strField[IntConstants.Get(83552)] = StringResources.GetString(160323);
            strField[IntConstants.Get(83556)] = strWhere;
            strField[IntConstants.Get(83560)] = StringResources.GetString(160368);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(DbHelperSQL, SelfHolder034.Build(strField))), IntConstants.Get(83564));
        }

        // GetBelratorWorkBenchUnfinishedIndex: as WebEditionQueryProvider.2.cs
        public override DataTable GetBelratorWorkBenchUnfinishedIndex(Model.Web_Query.WorkBenchUnfinishedIndex wufi, ref int count, int page, int pageSize, string DBName)
        {
            string strWhere = "";
            if ((Sentinel0052.IsNullOrEmpty(ExposedHolder015.Get(wufi)) ? IntConstants.Get(83572) :
                ((Sentinel0052.IsNullOrEmpty(InstanceHolder1306.Get(wufi)) ? 1 : 0) == IntConstants.Get(83568) ? 1 : 0)) != 0)
            {
                string[] temp = StringArrayFactory.CreateArray(IntConstants.Get(83576));
                temp[IntConstants.Get(83580)] = strWhere;
                temp[IntConstants.Get(83584)] = StringResources.GetString(160409);
                temp[IntConstants.Get(83588)] = ExposedHolder015.Get(wufi);
                temp[IntConstants.Get(83592)] = StringResources.GetString(160466);
                temp[IntConstants.Get(83596)] = InstanceHolder1306.Get(wufi);
                temp[IntConstants.Get(83600)] = StringResources.GetString(18361);
                strWhere = SelfHolder034.Build(temp);
            }
            if ((Sentinel0052.IsNullOrEmpty(StaticHolder55.Get(wufi)) ? 1 : 0) == IntConstants.Get(83604))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(160481), StaticHolder55.Get(wufi), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(ExposedHolder058.Get(wufi)) ? 1 : 0) == IntConstants.Get(83608))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(160526), ExposedHolder058.Get(wufi), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder132.Get(wufi)) ? 1 : 0) == IntConstants.Get(83612))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(160569), SlotHolder132.Get(wufi), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1394.Get(wufi)) ? 1 : 0) == IntConstants.Get(83616))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(160612), Sentinel1394.Get(wufi), StringResources.GetString(160663));
            }
            count = QuiverToken.CountRows(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), SingletonHolder0746.Join(StringResources.GetString(160668), strWhere))), IntConstants.Get(83620))));
            DbHelperSQL DbHelperSQL = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string[] strField = StringArrayFactory.CreateArray(IntConstants.Get(83624));
            strField[IntConstants.Get(83628)] = StringResources.GetString(151751);
            strField[IntConstants.Get(83632)] = PineMarker.BoxValue(ref pageSize);
            strField[IntConstants.Get(83636)] = StringResources.GetString(160814);
            strField[IntConstants.Get(83640)] = PineMarker.BoxValue(ref page);
            strField[IntConstants.Get(83644)] = StringResources.GetString(161640);
            strField[IntConstants.Get(83648)] = strWhere;
            strField[IntConstants.Get(83652)] = StringResources.GetString(162172);
            strField[IntConstants.Get(83656)] = strWhere;
            strField[IntConstants.Get(83660)] = StringResources.GetString(162217);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(DbHelperSQL, SelfHolder034.Build(strField))), IntConstants.Get(83664));
        }

        // GetBelratorCarLoadBillBody: as PunchListQuery.3.cs
        /// <summary>
        /// 采购发货管理表身
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadBillBody(string billid, string DBName = null)
        {
            return DbHelperSQL.GetHelper(DBName).Query(string.Concat("Select PurchaseOrderBillNo,Sequence,FabricNo,FabricName,Remark,Unit,Attri,Quantity,UnPickingQty,Supplier,Color,Ground,Weight,Volume,Stands,Layers,Width,DeliveryDate,ShipmentDate,ProductDate,UnTaxPrice,TaxPrice from BelratorCarLoadBillBody where billid  = '", EscapeSqlLiteral(billid), "'")).Tables[0];
        }

        // GetBelratorCarLoadBillBodyDetailExcel: as IxreDex_12_0.3.cs
        public override DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName)
        {
            int billidValue;
            int.TryParse(billid, out billidValue);
            string sqlString = string.Format(" SELECT	0 id,(SELECT TOP 1 PARTS_ID1 FROM dbo.bomgy WHERE (BOM_ID = T.BOMID) AND (PART_ID = T.PARTSID) AND (GONGXU = T.MKGXBIANMA)) MokuaiBh,'root' parentid,'1' painterLevel,shebeibh, MKGXBIANMA,GongDanHao,DANHAOID,PARTSID,sum(HASSCSL) HASSCSL  FROM   (SELECT HASSCSL, UPPER(JIAJU_SHEBEIBH) + '.' + ltrim(CAST(CONFIG AS varchar(50))) AS SHEBEIBH, PARTSID, GONGDANHAO, MKGXBIANMA, BUMEN_ID, BOMID, DANHAOID FROM dbo.V_MATERIALSOUT_EXCEL in1 WHERE (BILLID = CAST(@billid AS INT)) ) AS T group by MKGXBIANMA,SHEBEIBH,GongDanHao,DANHAOID,PARTSID,BOMID ORDER BY SHEBEIBH, PARTSID, GONGDANHAO ", billidValue);
            return SqlHelper.GetDataTable(new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName), CommandType.Text, sqlString, new System.Data.SqlClient.SqlParameter("@billid", billidValue));
        }

        // GetBelratorCarLoadBillIndex: as PunchListQuery.3.cs
        /// <summary>
        /// 获取采购发货管理表头
        /// </summary>
        /// <param name="clbi">条件</param>
        /// <param name="page">页面码</param>
        /// <param name="pageSize">输出行数</param>
        /// <param name="count">总行数</param>
        /// <returns>采购发货管理表头</returns>
        public override DataTable GetBelratorCarLoadBillIndex(Model.Web_Query.Query_CarLoadBillIndex clbi, int page, int pageSize, ref int count, string DBName = null)
        {
            
            // 范围-通知单
            string w = "";
            // The bill number range needs both ends and is inclusive. It compares values as
            // strings.
            if (!string.IsNullOrEmpty(clbi.BeginBillNo) && !string.IsNullOrEmpty(clbi.EndBillNo))
            {
                string[] str = new string[6];
                str[0] = w;
                str[1] = " and BillNo >= '";
                str[2] = EscapeSqlLiteral(clbi.BeginBillNo);
                str[3] = "' and BillNo <= '";
                str[4] = EscapeSqlLiteral(clbi.EndBillNo);
                str[5] = "'";
                w = string.Concat(str);
            }
            // - 客商
            if (!string.IsNullOrEmpty(clbi.Cversion))
            {
                w = string.Concat(w, " and (Supplier = '", EscapeSqlLiteral(clbi.Cversion), "')");
            }

            count = Convert.ToInt32(DbHelperSQL.GetHelper(DBName).Query(string.Concat("Select count(*) From BelratorCarLoadBillIndex Where 1=1", w)).Tables[0].Rows[0][0]);

            DbHelperSQL du = DbHelperSQL.GetHelper(DBName);
            string[] str1 = new string[6];
            str1[0] = "Select BillNo,BillDate,Tag,Recorder,Supplier,Department,TradingWay,Staff,SReceivingbank,WarehouseCode,CurrencyType,CheckDate,Checkor,Remark,HeadState,Kind,CheckResult,LockState,Creator,CreateDate,Modifyer,ModifyDate,CloseDate,Closer From(Select row_number() over(order by BelratorCarLoadBillIndex.BillDate) as DataIndex, BillNo,BillDate,Tag,Recorder,Supplier,Department,TradingWay,Staff,SReceivingbank,WarehouseCode,CurrencyType,CheckDate,Checkor,Remark,HeadState,Kind,CheckResult,LockState,Creator,CreateDate,Modifyer,ModifyDate,CloseDate,Closer From BelratorCarLoadBillIndex Where 1=1 ";
            str1[1] = w;
            str1[2] = ") as temp Where DataIndex >= ";
            // Here page is also a row offset. DataIndex starts at 1, so page=20 and pageSize=10
            // select DataIndex 21 to 30, ordered by BillDate.
            str1[3] = (page + 1).ToString();
            str1[4] = " And DataIndex <= ";
            str1[5] = (page + pageSize).ToString();
            return du.Query(string.Concat(str1)).Tables[0];
        }

        // GetDlySaleAndBakDlyOrder: as PunchListQuery.4.cs
        public override DataTable GetDlySaleAndBakDlyOrder(string billtype, string vchcode, string DBName, string dispatchBillType)
        {
            string sqlStr = string.Empty;
            string columns3 = string.Empty;
            string columns2 = string.Empty;
            string dispatchBillTypeWhere = string.Empty;
            DataTable dt = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), Holders.SingletonHolder0835.Format(Holders.StringResources.GetString(3864043), EscapeSqlLiteral(billtype), Holders.StringResources.GetString(18361)))), Holders.IntConstants.Get(218376));
            if (Holders.StringEqualityChecker.Matches(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dt), Holders.IntConstants.Get(218380)), Holders.StringResources.GetString(321444))), Holders.StringResources.GetString(24345)))
            {
                columns3 = Holders.StringResources.GetString(209543);
                columns2 = Holders.StringResources.GetString(209560);
                if (Holders.StringEqualityChecker.Matches(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dt), Holders.IntConstants.Get(218384)), Holders.StringResources.GetString(1450076))), Holders.StringResources.GetString(22585)))
                {
                    dispatchBillTypeWhere = Holders.StringResources.GetString(209654);
                }
                else
                {
                    dispatchBillTypeWhere = Holders.StringResources.GetString(209602);
                }
            }
            else
            {
                columns3 = Holders.StringResources.GetString(209687);
                columns2 = Holders.StringResources.GetString(209706);
                dispatchBillTypeWhere = "";
            }
            string[] sqlParts = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(218388));
            sqlParts[Holders.IntConstants.Get(218392)] = Holders.StringResources.GetString(211959);
            sqlParts[Holders.IntConstants.Get(218396)] = Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dt), Holders.IntConstants.Get(218400)), Holders.StringResources.GetString(1450076)));
            sqlParts[Holders.IntConstants.Get(218404)] = Holders.StringResources.GetString(211976);
            sqlParts[Holders.IntConstants.Get(218408)] = Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dt), Holders.IntConstants.Get(218412)), Holders.StringResources.GetString(321444)));
            sqlParts[Holders.IntConstants.Get(218416)] = Holders.StringResources.GetString(3864269);
            sqlParts[Holders.IntConstants.Get(218420)] = columns3;
            sqlParts[Holders.IntConstants.Get(218424)] = Holders.StringResources.GetString(3865219);
            sqlParts[Holders.IntConstants.Get(218428)] = columns2;
            sqlParts[Holders.IntConstants.Get(218432)] = Holders.StringResources.GetString(3865581);
            sqlParts[Holders.IntConstants.Get(218436)] = EscapeSqlLiteral(vchcode);
            sqlParts[Holders.IntConstants.Get(218440)] = Holders.StringResources.GetString(214220);
            sqlParts[Holders.IntConstants.Get(218444)] = dispatchBillTypeWhere;
            sqlParts[Holders.IntConstants.Get(218448)] = Holders.StringResources.GetString(3866259);
            sqlStr = Holders.SelfHolder034.Build(sqlParts);
            return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sqlStr)), Holders.IntConstants.Get(218452));
        }

        // GetDlySaleAndBakDlyOrderN: as ElvaRex_3.4.cs
        /// <summary>
        /// 获取销售和补货信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <param name="dispatchBillType">发货单类型</param>
        /// <returns></returns>
        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName, string dispatchBillType)
        {
            string sql = string.Empty;
            string BrandType = string.Empty;
            if (dispatchBillType == Variable.PUR_DlyOrder)//采购发货单
            {
                BrandType = DESEncrypt.DESDecrypt("9830469C3EBD4AEC3DFF7A46AFCED5986C");
            }
            else
            {
                BrandType = DESEncrypt.DESDecrypt("ECB2597C7297AB54C59ADC69020A83A4");
            }

            //发货单实体
            string ords = "";
            string[] dlyInfo = GetDlyAccInfo(DBName);
            if (CommonFun.StringIsNullOrEmpty(dlyInfo[1]))
            {
                ords += dlyInfo[1];
            }
            else
            {
                ords += string.Format(DESEncrypt.DESDecrypt("99C49966CC490252A838DB532FF53565"), dlyInfo[4], dlyInfo[5]);
            }

            if (CommonFun.StringIsNullOrEmpty(dlyInfo[2]))
            {
                ords += dlyInfo[2];
            }
            else
            {
                ords += string.Format(DESEncrypt.DESDecrypt("C9951F22CB3F7DB2D7652BA95F653284"), dlyInfo[4], dlyInfo[5]);
            }
            string[] tmpArr = new string[9];
            tmpArr[0] = DESEncrypt.DESDecrypt("7D300FFB1766F4181D192A5D6AE9F41D");
            tmpArr[1] = dispatchBillType == Variable.PUR_DlyOrder ? DESEncrypt.DESDecrypt("4081AC552B6F471FB6AF7A2886967691") : DESEncrypt.DESDecrypt("A3B58A8A0E78D52A7B7248535C9B59E7");
            tmpArr[2] = DESEncrypt.DESDecrypt("74BE8F8D94476CA72290AE5FFCC69243");
            tmpArr[3] = ords;
            tmpArr[4] = DESEncrypt.DESDecrypt("87415A75BA1011385A037E7A207CD855");
            tmpArr[5] = BrandType;
            tmpArr[6] = DESEncrypt.DESDecrypt("17B2F1A6A4B715CE859A8CA07C8C051F");
            tmpArr[7] = dispatchBillType == Variable.PUR_DlyOrder ? "" : DESEncrypt.DESDecrypt("F61EDFB22F813FA104A759767817EF47");
            tmpArr[8] = DESEncrypt.DESDecrypt("2E38A83F879BAECF4B044F88538166BE");
            sql = string.Format(CommonFun.StringJoin(tmpArr), where);
            return SqlHelper.ExecuteDataTable(ERPSqlGet.ReplaceDBName(ERPSqlGet.GetUsingDBSql(DBName), DBName) + sql);
        }

        // GetStockSelectN: as PunchListQuery.4.cs
        public override DataTable GetStockSelectN(string DBName, string stypeId)
        {
            return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), Holders.StringResources.GetString(1562837))), Holders.IntConstants.Get(218460));
        }

        // GetStockSelect: as PunchListQuery.4.cs
        /// <summary>
        /// 获得选择库存选项
        /// </summary>
        public override DataTable GetStockSelect(string STypeID, string DBName)
        {
            return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), Holders.StringResources.GetString(1562712))), Holders.IntConstants.Get(218456));
        }

        // GetTodayBillTotalWithMapSubmit: as IxreDex_12_0.51.cs
        /// <summary>
        /// 统计本日开单记录表(单据)的方案模板之收款前提是往来单位
        /// </summary>
        /// <param name="btypeid">往来ID</param>
        /// <param name="DBName">数据库</param>
        /// <param name="submitDate">提交日日结账日期:2019-7-19</param>
        /// <returns></returns>
        public override DataTable GetTodayBillTotalWithMapSubmit(string btypeid, string DBName, string submitDate)
        {
            DataTable dt = DBHelper.ExecuteQueryDS(new SqlHelper().GetConOpen(DBName),
                string.Format(StringResources.GetString(3496060), EscapeSqlLiteral(btypeid), EscapeSqlLiteral(submitDate))).Tables[0];
            return dt;
        }

        // GetBtypeSelect: as PunchListQuery.3.cs
        /// <summary>
        /// 生成下拉条件
        /// </summary>
        /// <returns>下拉条件</returns>
        public override DataTable GetBtypeSelect(string DBName = null)
        {
            // Acount is returned under the name UserName for the drop-down.
            return DbHelperSQL.GetHelper(DBName).Query("SELECT Acount as UserName, Name FROM Users").Tables[0];
        }

        // GetBtypeSelectN: as PunchListQuery.3.cs
        /// <summary>
        /// 生成下拉条件
        /// </summary>
        /// <returns>下拉条件</returns>
        public override DataTable GetBtypeSelectN(string DBName = null)
        {
            return DbHelperSQL.GetHelper(DBName).Query("SELECT Btype, TypeName FROM BusinessCategoryMenu").Tables[0];
        }

        // GetTypeIDByUserCode: as PunchListQuery.10.cs
        public override int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName)
        {
            return DbHelperSQL.GetsingleByInt(DBName, "select count(1) from BillAndSort where TypeID=150 and UniqueID=@0 and (FullName like @1+'%' or code like @1+'%')", busercode ?? "", fullname ?? "", logincode ?? "");
        }

        // GetNumByBUserCode: as WebEditionQueryProvider.10.cs
        public override int GetNumByBUserCode(string busercode, string DBName)
        {
            // This uses the same TypeFlag and IsDelete filter as GetEmployeeAll.
            return (int)SqlHelper.GetSingle(DbHelperSQL.GetSqlStringByDBName(DBName), "select count(1) from t_basetype where TypeFlag = 1 and isdelete = 0 and UserCode = '" + EscapeSqlLiteral(busercode) + "'");
        }

        // GetAccountList: as IxreDex_12_0.12.cs
        public override DataTable GetAccountList(string sql,string beginDate,string endDate,string DBName)
        {
            string sqlItemsData;
            if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate))
                sqlItemsData = "";
            else
                sqlItemsData = " AND PCH_RQ >= '" + beginDate.Replace("'", "''") + " 00:00:00' AND PCH_RQ <= '" + endDate.Replace("'", "''") + "'";

            DataTable dataAccount = HBDAS.SQL(GetDbConfigNotDeal(), DBName).Query("SELECT PCH_WZ_BH,PCH_SB_BH,PCH_FILE_NAME,PCH_KS_CODE,PCH_RQ,PCH_BRXM,PCH_BRID,PCH_COPY_PATH,PCH_IPTIME FROM MFrom_File_Log ").Tables[0];
            string NameAO = "";
            string NameMV = "";
            string NameBI = "";
            string NameBD = "";
            string NameCT = "";
            string NameCD = "";
            string NameCW = "";
            string NameCX = "";
            string NameDG = "";
            string NameDH = "";
            if (dataAccount.Rows.Count > 0)
            {
                NameAO = dataAccount.Rows[0]["PCH_WZ_BH"].ToString().Trim();
                List<string> lesa = NameAO.Split(',').ToList();
                for (int i = 0; i < lesa.Count; i++)
                {
                    lesa[i] = "'" + lesa[i] + "'";
                }
                List<string> AssetCheckList = NameMV.Split(',').ToList();
                List<string> BillingList = NameBI.Split(',').ToList();
                List<string> LogRecordList = NameBD.Split(',').ToList();
                List<string> DisinfectList = NameCT.Split(',').ToList();
                List<string> DoctorAdviceList = NameCD.Split(',').ToList();
                List<string> InspectList = NameCW.Split(',').ToList();
                List<string> LaboratoryList = NameCX.Split(',').ToList();
                List<string> NurseList = NameDG.Split(',').ToList();
                List<string> OtherList = NameDH.Split(',').ToList();
                if (lesa.Count > 0 && !string.IsNullOrEmpty(NameAO))
                {
                    List<string> SaList = lesa.Intersect(AssetCheckList).ToList();
                    NameMV = (string.Join(",", SaList) == "" ? "0" : string.Join(",", SaList));

                    List<string> BollList = lesa.Intersect(BillingList).ToList();
                    NameBI = (string.Join(",", BollList) == "" ? "0" : string.Join(",", BollList));

                    List<string> LoList = lesa.Intersect(LogRecordList).ToList();
                    NameBD = (string.Join(",", LoList) == "" ? "0" : string.Join(",", LoList));

                    List<string> disaList = lesa.Intersect(DisinfectList).ToList();
                    NameCT = (string.Join(",", disaList) == "" ? "0" : string.Join(",", disaList));
                    List<string> DocList = lesa.Intersect(DoctorAdviceList).ToList();
                    NameCD = (string.Join(",", DocList) == "" ? "0" : string.Join(",", DocList));

                    List<string> InspecList = lesa.Intersect(InspectList).ToList();
                    NameCW = (string.Join(",", InspecList) == "" ? "0" : string.Join(",", InspecList));
                    List<string> LabList = lesa.Intersect(LaboratoryList).ToList();
                    NameCX = (string.Join(",", LabList) == "" ? "0" : string.Join(",", LabList));
                    List<string> NurList = lesa.Intersect(NurseList).ToList();
                    NameDG = (string.Join(",", NurList) == "" ? "0" : string.Join(",", NurList));
                    List<string> OthList = lesa.Intersect(OtherList).ToList();
                    NameDH = (string.Join(",", OthList) == "" ? "0" : string.Join(",", OthList));
                }
            }

            DbHelperSQL dbHelper = HBDAS.SQL(GetDbConfigNotDeal(), DBName);

            string sqlstrData = "MV_QXGN_CX";
            object[] pmdatavp = new object[] { sql, NameMV, NameBI, NameBD, NameCT, NameCD, NameCW, NameCX, NameDG, NameDH, sqlItemsData };

            return dbHelper.Query(string.Format(sqlstrData, pmdatavp)).Tables[0];
        }

        // GetWLTCustomersTreeList: as WebEditionQueryProvider.14.cs
        /// <summary>
        /// 获取单位树
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(String DBName, string TypeID)
        {
            StringBuilder strSql = new StringBuilder();
            if (TypeID.Trim() != "")
            {
                strSql.Append(@"SELECT btypeid AS id, fullname,accountclass AS TypeClass FROM " + DBUtility.DBHelper.CreateDBFactory(DBName).getBHebeiDBName() + @".DBO.BASE_CUSTOMERS_TYPES_BASE WHERE  ('" + EscapeSqlText(TypeID) + "'+',' LIKE '%'+accountclass+',%') ");
            }
            else
            {
                strSql.Append(@"
SELECT TypeClassidCode AS id, NAME AS fullname,TypeClass FROM " + DBUtility.DBHelper.CreateDBFactory(DBName).getBHebeiDBName() + @".DBO.CUSTOMERTYPECLASS_BASE WITH (NOLOCK)
");
            }
            return DBHelper.CreateDBFactory(DBName).ExecDataSet(strSql.ToString()).Tables[0];
        }

        // GetCustomersInfo: as ElvaRex_3.18.cs
        /// <summary>
        /// 获取客户信息
        /// </summary>
        /// <param name="page">索引</param>
        /// <param name="pagesize">每页数量</param>
        /// <param name="count">总数量输出变量</param>
        /// <param name="typeid">当前用户ID</param>
        /// <param name="leveal">当前用户等级</param>
        /// <param name="begindate">开始日期</param>
        /// <param name="enddate">结束日期</param>
        /// <param name="fullname">名称</param>
        /// <param name="tel">电话</param>
        /// <param name="address">地址</param>
        /// <param name="lodeid">经纬度</param>
        /// <param name="btypeclass">单位性质</param>
        /// <param name="levelid">客户等级</param>
        /// <param name="bfbegindate">拜访开始日期</param>
        /// <param name="bfenddate">拜访结束日期</param>
        /// <param name="beginVisitOfMonth">本月拜访次数开始</param>
        /// <param name="endVisitOfMonth">本月拜访次数结束</param>
        /// <param name="areaID">区域ID</param>
        /// <param name="etypeID">业务员类型ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string begindate, string enddate, string fullname, string tel, string address, string lodeid, string btypeclass, string levelid, string bfbegindate, string bfenddate, string beginVisitOfMonth, string endVisitOfMonth, string areaID, string etypeID, string DBName)
        {
            string WhereStrTablePV = StringResources.GetString(2462109);
            if ((Sentinel0052.IsNullOrEmpty(fullname) ? 1 : 0) == IntConstants.Get(160116))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504039), fullname, StringResources.GetString(160663));
            }

            int dateFilter = Sentinel0052.IsNullOrEmpty(begindate) ? IntConstants.Get(160124) : ((Sentinel0052.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(160120) ? 1 : 0);
            if ((byte)dateFilter != 0)
            {
                string[] str = StringArrayFactory.CreateArray(IntConstants.Get(160128));
                str.SetValue(WhereStrTablePV, IntConstants.Get(160132));
                str.SetValue(StringResources.GetString(504086), IntConstants.Get(160136));
                str.SetValue(begindate, IntConstants.Get(160140));
                str.SetValue(StringResources.GetString(160466), IntConstants.Get(160144));
                str.SetValue(enddate, IntConstants.Get(160148));
                str.SetValue(StringResources.GetString(18361), IntConstants.Get(160152));
                WhereStrTablePV = SelfHolder034.Build(str);
            }

            int visitDateFilter = Sentinel0052.IsNullOrEmpty(bfbegindate) ? IntConstants.Get(160160) : ((Sentinel0052.IsNullOrEmpty(bfenddate) ? 1 : 0) == IntConstants.Get(160156) ? 1 : 0);
            if ((byte)visitDateFilter != 0)
            {
                string[] str = StringArrayFactory.CreateArray(IntConstants.Get(160164));
                str.SetValue(WhereStrTablePV, IntConstants.Get(160168));
                str.SetValue(StringResources.GetString(504156), IntConstants.Get(160172));
                str.SetValue(bfbegindate, IntConstants.Get(160176));
                str.SetValue(StringResources.GetString(221000), IntConstants.Get(160180));
                str.SetValue(bfenddate, IntConstants.Get(160184));
                str.SetValue(StringResources.GetString(221033), IntConstants.Get(160188));
                WhereStrTablePV = SelfHolder034.Build(str);
            }

            if ((Sentinel0052.IsNullOrEmpty(tel) ? 1 : 0) == IntConstants.Get(160192))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504211), tel, StringResources.GetString(160663));
            }

            if ((Sentinel0052.IsNullOrEmpty(address) ? 1 : 0) == IntConstants.Get(160196))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504264), address, StringResources.GetString(160663));
            }

            if ((Sentinel0052.IsNullOrEmpty(lodeid) ? 1 : 0) == IntConstants.Get(160200))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504321), lodeid, StringResources.GetString(504485));
            }

            if ((Sentinel0052.IsNullOrEmpty(btypeclass) ? 1 : 0) == IntConstants.Get(160204))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504518), btypeclass, StringResources.GetString(18361));
            }

            if ((Sentinel0052.IsNullOrEmpty(levelid) ? 1 : 0) == IntConstants.Get(160208))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504551), levelid, StringResources.GetString(18361));
            }

            if ((Sentinel0052.IsNullOrEmpty(typeid) ? 1 : 0) == IntConstants.Get(160212))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504584), typeid, StringResources.GetString(28787));
            }

            if ((Sentinel0052.IsNullOrEmpty(beginVisitOfMonth) ? 1 : 0) == IntConstants.Get(160216))
            {
                if (SingletonHolder0595.AreEqual(beginVisitOfMonth, StringResources.GetString(28622)))
                {
                    WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504617), beginVisitOfMonth, StringResources.GetString(28787));
                }
            }

            if ((Sentinel0052.IsNullOrEmpty(endVisitOfMonth) ? 1 : 0) == IntConstants.Get(160220))
            {
                if (SingletonHolder0595.AreEqual(endVisitOfMonth, StringResources.GetString(28622)))
                {
                    WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504666), endVisitOfMonth, StringResources.GetString(28787));
                }
            }

            if ((InstanceHolder8.Check(areaID) ? 1 : 0) == IntConstants.Get(160224))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504715), areaID, StringResources.GetString(28787));
            }

            if ((InstanceHolder8.Check(etypeID) ? 1 : 0) == IntConstants.Get(160228))
            {
                WhereStrTablePV = SingletonHolder0655.Replace(WhereStrTablePV, StringResources.GetString(504748), etypeID, StringResources.GetString(28787));
            }


            string SQLStringCount = SingletonHolder80.Format(StringResources.GetString(2462178), WhereStrTablePV);
            count = (int)SingletonHolder0104.ExecuteScalar(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), SQLStringCount);


            StringBuilder strSql = SingletonHolder1144.Create();
            SentinelHolder109.Append(strSql, Cornet.Build(StringResources.GetString(2463954), WhereStrTablePV, page + IntConstants.Get(160232), page + pagesize));
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(strSql))), IntConstants.Get(160236));
        }

        // SaveLatLong: as WebEditionQueryProvider.14.cs
        /// <summary>
        ///  保存客户档案经纬度
        /// </summary>
        /// <param name="Lat"></param>
        /// <param name="Long"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override int SaveLatLong(string Lat, string Long, string typeid, String DBName)
        {
            string strsql_1 = @"UPDATE DBO.CUSTOMER_ADDRESS_RESOLUTION SET fLONG = '" + EscapeSqlText(Long)
+ "' ,fLAT = '" + EscapeSqlText(Lat)
+ "' ,fDate = '" + DateTime.Now.ToString("yyyy-MM-dd")
+ "' WHERE btypeid = '" + EscapeSqlText(typeid) + "'";
            int rows_1 = DBHelper.CreateDBFactory(DBName).ExecSql(strsql_1);
            if (rows_1 == 0)
            {
                string strsql_1_1 = @"INSERT INTO CUSTOMER_ADDRESS_RESOLUTION(btypeid,fLONG,fLAT,fDate) VALUES('" + EscapeSqlText(typeid) + "','" + EscapeSqlText(Long) + "','" + EscapeSqlText(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "')";
                rows_1 = DBHelper.CreateDBFactory(DBName).ExecSql(strsql_1_1);
            }
            return rows_1;
        }

        // GetAddressResolution: as WebEditionQueryProvider.14.cs
        /// <summary>
        /// 获取单位的地址分辨信息（根据地址取得经纬度）
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"UPDATE A2008.DBO.CUSTOMER_ADDRESS_RESOLUTION SET ");
            strSql.Append("fEMP_ID = '" + EscapeSqlText(btypeid)
                + "' ,fX = '" + EscapeSqlText(Longitude)
                + "' ,fY = '" + EscapeSqlText(Latitude)
                + "',fDate_in = '" + System.DateTime.Now.ToString("yyyy-MM-dd")
                + "' WHERE btypeid = '" + EscapeSqlText(btypeid) + "'");
            return DBHelper.CreateDBFactory(DBName).ExecSql(strSql.ToString());
        }

        // GetBtypeSelect: as WebEditionQueryProvider.45.cs
        /// <summary>
        /// 分页查找往来单位
        /// </summary>
        public override DataTable GetBtypeSelect(string fullNameOrUserCode, string parid, ref int count, int page, int pageSize, string DBName)
        {
            var sqlSearch = "";
            var sqlCount = "";
            var sqlBtype = "";

            if (String.IsNullOrEmpty(parid))
            {
                if (String.IsNullOrEmpty(fullNameOrUserCode))
                {
                    sqlSearch += "  where  1 = 1 ";
                }
                else
                {
                    sqlSearch += "  where  (BUSINESSUNIT.FullName like '%" + EscapeSql(fullNameOrUserCode) + "%'";
                    sqlSearch += " or BUSINESSUNIT.UserCode like '%" + EscapeSql(fullNameOrUserCode) + "%'";
                    sqlSearch += " )";
                }
                sqlCount = $@"SELECT COUNT(*) AS 'COUNT' FROM [dbo].[BUSINESSUNIT]  {sqlSearch} and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ";
                sqlBtype = $@"SELECT  DBID, UserCode, FullName, Shortname, CAST(Kind AS INT) AS kind, ParentListIDFromTop  FROM (SELECT DBID, ISENABLE, UserCode, FullName, Shortname, Kind,  ROW_NUMBER() OVER ( ORDER BY BUSINESSUNIT.usercode ) AS RowNumber, ParentListIDFromTop ,CO_Model FROM    [dbo].[BUSINESSUNIT]  {sqlSearch} and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ) AS a WHERE   RowNumber > { (page-1)* pageSize}    AND RowNumber <= {((page - 1) * pageSize) + pageSize} ";
            }
            else
            {
                #region 子层级

                sqlCount = $@"SELECT COUNT(*) AS 'COUNT' FROM [dbo].[BUSINESSUNIT] WHERE parentid ='{EscapeSql(parid)}' and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ";
                sqlBtype = $@"SELECT DBID, UserCode, FullName, Shortname, CAST(Kind AS INT) AS kind, ParentListIDFromTop  FROM (SELECT DBID, ISENABLE, UserCode, FullName, Shortname, Kind,  ROW_NUMBER() OVER ( ORDER BY BUSINESSUNIT.usercode ) AS RowNumber, ParentListIDFromTop ,CO_Model FROM    [dbo].[BUSINESSUNIT]  WHERE parentid ='{EscapeSql(parid)}' and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ) AS a WHERE   RowNumber > {(page - 1) * pageSize}    AND RowNumber <= {((page - 1) * pageSize) + pageSize} ";

                #endregion

            }
            count = Convert.ToInt32(DbHelperSQL.Query(HGLoadConfig.GetSingleConfigPartInfo(DBName), sqlCount).Tables[0].Rows[0]["COUNT"]);
            return DbHelperSQL.Query(HGLoadConfig.GetSingleConfigPartInfo(DBName), sqlBtype).Tables[0];
        }

        // ifExistLodeName: as IxreDex_12_0.26.cs
		public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
		{
			string sql = "";
			if (!string.IsNullOrEmpty(lodeName))
			{
				sql = string.Concat(StringResources.GetString(636648), lodeName, StringResources.GetString(18361));
			}
			else
			{
				if (!string.IsNullOrEmpty(lodecode))
				{
					sql = string.Concat(StringResources.GetString(636769), lodecode, StringResources.GetString(18361));
				}
			}
			System.Data.DataTable dataTable = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql).Tables[0];
			return dataTable.Rows.Count;
		}

        // GetBelratorUser: as PunchListQuery.23.cs
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string sql = string.Empty;
            if (type.Contains("1070"))
            {
                sql = " and IsCUser<1 ";
            }
            string sqlCon = string.Format(" WHERE  type<9 {0} ", sql);  
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "[t_user] with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT  * FROM ( SELECT Row_Number() OVER ( ORDER BY id) AS rownumber , [id],userno,username,password,disabled FROM [t_user]  {0} ) AS T where  T.rownumber between {1} and {2} ", sqlCon, page + 1, page + pagesize));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }

        // GetData: as PunchListQuery.23.cs
       public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {

            string sqlCon = string.Format(" WHERE   istransact =0   AND     UserID> 2    And  expireddate>=GETDATE() And LoginID> 0  {0}", loginid);   
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "  t_UserOnLineState with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT  * FROM ( SELECT Row_Number() OVER ( ORDER BY id) AS rownumber , * FROM  t_UserOnLineState {0} ) AS T where  T.rownumber between {1} and {2} ", sqlCon, page + 1, page + pagesize));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }

        // DelJurisdiction: as PunchListQuery.23.cs
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("DELETE FROM {0} WHERE {1}='{2}' and {3}='{4}' and {5}='{6}'", "t_RightObject", "optype", "1", "rightid", EscapeSqlText(rightid), "objname", EscapeSqlText(num)));
            return DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
        }

        // DelCallPlanning: as PunchListQuery.23.cs
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlan", "BillId", EscapeSqlText(billid)));
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid)));
            return DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
        }

        // GetCallPlanningDetailList: as PunchListQuery.23.cs
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string billid, string DBName)
        {
            string sqlCon = string.Format(" WHERE  ParentId='{0}'", EscapeSqlText(billid));
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "  t_empBaiCusPlanI with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" SELECT  *,cast(ChargeFrom as nvarchar(18))+' 到 '+cast(ChargeTo as nvarchar(18)) as TimeInt FROM  t_empBaiCusPlanI {0} ", sqlCon));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }

        // DelCallPlanningCustomer: as PunchListQuery.23.cs
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}' and  {3}='{4}' and   {5}='{6}' ", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid), "Remarks", EscapeSqlText(customerid), "SortCode", EscapeSqlText(num)));
            int highSeasnum = DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
            if (highSeasnum > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append(string.Format(" DELETE from {0} WHERE {1}='{2}' and  {3}='{4}' ", "t_empBaiCusPlanVisitI", "ParentId", EscapeSqlText(billid), "SortCode", EscapeSqlText(num)));
                strSql2.Append(string.Format(" SELECT ID FROM {0} WHERE {1}='{2}' ", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid)));
                DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql2.ToString()), 11);
                if (data.Rows.Count == 0)
                {
                    StringBuilder strSql3 = new StringBuilder();
                    strSql3.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlan", "BillId", EscapeSqlText(billid)));
                    highSeasnum = DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql3.ToString());
                }
            }
            return highSeasnum;

        }

        // GetEmBaiCusPlanById: as PunchListQuery.23.cs
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT BillId,max(SortCode) as SortCode FROM {0}  WHERE BillId = '{1}' GROUP BY BillId ", "t_empBaiCusPlanI", EscapeSqlText(billid)));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            sort = data.Rows.Count;
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(string.Format("SELECT BillId,count(ID) as ID FROM {0}  WHERE BillId = '{1}' GROUP BY BillId ", "t_empBaiCusPlanI", EscapeSqlText(billid)));
            data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql2.ToString()), 11);
            return data;
        }

        // UpdateGetRegisterID: as IxreDex_12_0.33.cs
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string Virtualname = "";

            if ((Sentinel0052.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(202892))
            {
                // This name fragment comes from a different resource than the one in
                // SaveRegSoftware and the read methods.
                Virtualname = SingletonHolder0835.Format(StringResources.GetString(139866), SqlSafe(virtualname), StringResources.GetString(18361));
            }
            else
            {
                Virtualname = StringResources.GetString(726367);
            }

            // The array must hold every index written below, which is 24 entries.
            String[] sqllist = StringArrayFactory.CreateArray(IntConstants.Get(202900));
            // Entries alternate fixed text and an escaped value. Each value must stay right after
            // its text.
            sqllist[IntConstants.Get(202904)] = StringResources.GetString(726438);
            sqllist[IntConstants.Get(202908)] = SqlSafe(Cusercode);
            sqllist[IntConstants.Get(202912)] = StringResources.GetString(726521);
            sqllist[IntConstants.Get(202916)] = SqlSafe(Company);
            sqllist[IntConstants.Get(202920)] = StringResources.GetString(726544);
            sqllist[IntConstants.Get(202924)] = SqlSafe(Sheng);
            sqllist[IntConstants.Get(202928)] = StringResources.GetString(726563);
            sqllist[IntConstants.Get(202932)] = SqlSafe(Shi);
            sqllist[IntConstants.Get(202936)] = StringResources.GetString(726578);
            sqllist[IntConstants.Get(202940)] = SqlSafe(RegisterType);
            sqllist[IntConstants.Get(202944)] = StringResources.GetString(726611);
            sqllist[IntConstants.Get(202948)] = SqlSafe(Person);
            sqllist[IntConstants.Get(202952)] = StringResources.GetString(726632);
            sqllist[IntConstants.Get(202956)] = SqlSafe(Tel);
            sqllist[IntConstants.Get(202960)] = StringResources.GetString(726649);
            sqllist[IntConstants.Get(202964)] = SqlSafe(Usercount);
            sqllist[IntConstants.Get(202968)] = StringResources.GetString(726676);
            sqllist[IntConstants.Get(202972)] = SqlSafe(Payfor);
            sqllist[IntConstants.Get(202976)] = StringResources.GetString(726697);
            sqllist[IntConstants.Get(202980)] = SqlSafe(banben);
            sqllist[IntConstants.Get(202984)] = StringResources.GetString(726718);
            sqllist[IntConstants.Get(202988)] = SqlSafe(id);
            sqllist[IntConstants.Get(202992)] = StringResources.GetString(28787);
            // Virtualname is inserted as it is because its name part was already escaped when it
            // was built.
            sqllist[IntConstants.Get(202996)] = Virtualname;
            string str = SelfHolder034.Build(sqllist);
            int affected = SingletonHolder1033.ExecuteNonQuery(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), str);
            // Success here is affected >= a constant, while UpdataTypeName and deleteImgData use
            // >.
            return (affected >= IntConstants.Get(203000) ? IntConstants.Get(203008) : IntConstants.Get(203004)) != 0;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; for
        /// example, it's becomes it''s. Null stays null. No other character is changed, so each
        /// value must be placed inside quotes in the surrounding text.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        // SaveRegSoftware: as IxreDex_12_0.33.cs
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string Virtualname1 = "";
            if ((Sentinel0052.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(203012))
            {
                Virtualname1 = SingletonHolder0835.Format(StringResources.GetString(725880), SqlSafe(virtualname), StringResources.GetString(18361));
            }
            else
            {
                Virtualname1 = StringResources.GetString(726771);
            }

            // The array must hold 25 entries, the same layout as UpdateGetRegisterID plus one
            // closing text.
            String[] sqllist1 = StringArrayFactory.CreateArray(IntConstants.Get(203016));
            sqllist1[IntConstants.Get(203020)] = StringResources.GetString(726438);
            sqllist1[IntConstants.Get(203024)] = SqlSafe(Cusercode);
            sqllist1[IntConstants.Get(203028)] = StringResources.GetString(726521);
            sqllist1[IntConstants.Get(203032)] = SqlSafe(Company);
            sqllist1[IntConstants.Get(203036)] = StringResources.GetString(726544);
            sqllist1[IntConstants.Get(203040)] = SqlSafe(Sheng);
            sqllist1[IntConstants.Get(203044)] = StringResources.GetString(726563);
            sqllist1[IntConstants.Get(203048)] = SqlSafe(Shi);
            sqllist1[IntConstants.Get(203052)] = StringResources.GetString(726578);
            sqllist1[IntConstants.Get(203056)] = SqlSafe(RegisterType);
            sqllist1[IntConstants.Get(203060)] = StringResources.GetString(726611);
            sqllist1[IntConstants.Get(203064)] = SqlSafe(Person);
            sqllist1[IntConstants.Get(203068)] = StringResources.GetString(726632);
            sqllist1[IntConstants.Get(203072)] = SqlSafe(Tel);
            sqllist1[IntConstants.Get(203076)] = StringResources.GetString(726649);
            sqllist1[IntConstants.Get(203080)] = SqlSafe(Usercount);
            sqllist1[IntConstants.Get(203084)] = StringResources.GetString(726676);
            sqllist1[IntConstants.Get(203088)] = SqlSafe(Payfor);
            sqllist1[IntConstants.Get(203092)] = StringResources.GetString(726697);
            sqllist1[IntConstants.Get(203096)] = SqlSafe(banben);
            sqllist1[IntConstants.Get(203100)] = StringResources.GetString(726718);
            sqllist1[IntConstants.Get(203104)] = SqlSafe(id);
            sqllist1[IntConstants.Get(203108)] = StringResources.GetString(726832);
            sqllist1[IntConstants.Get(203112)] = Virtualname1;
            // Only the save statement ends with this text after the name fragment.
            sqllist1[IntConstants.Get(203116)] = StringResources.GetString(214220);
            string str1 = SelfHolder034.Build(sqllist1);
            int affected = SingletonHolder1033.ExecuteNonQuery(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), str1);
            return (affected >= IntConstants.Get(203120) ? IntConstants.Get(203128) : IntConstants.Get(203124)) != 0;
        }

        // GetRegisterIDIstop: as IxreDex_12_0.33.cs
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string virtu = "";
            // This is the same filter and fallback as SaveRegSoftware; only the query text around
            // it differs.
            if ((Sentinel0052.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(203132))
            {
                virtu = SingletonHolder0835.Format(StringResources.GetString(725880), SqlSafe(virtualname), StringResources.GetString(18361));
            }
            else
            {
                virtu = StringResources.GetString(726771);
            }

            string strSql = SingletonHolder0835.Format(StringResources.GetString(726847), virtu, StringResources.GetString(727001));
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), strSql)), IntConstants.Get(203136));
        }

        // UpdateRegisterData: as IxreDex_12_0.34.cs
        /// <summary>
        /// 用户注册初始化数据
        /// </summary>
        /// <param name="DbName">库名</param>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string shortname = "";
            if ((Holders.Sentinel0052.IsNullOrEmpty(virualname) ? 1 : 0) == Holders.IntConstants.Get(203140))
            {
                shortname = Holders.SingletonHolder0835.Format("http://u.shorturl.example/", EscapeSqlLiteral(virualname), "/");
            }
            else
            {
                shortname = "/hehht.htm";
            }
            StringBuilder editiondate = Holders.SingletonHolder1144.Create();
            bool ret = Holders.IntConstants.Get(203144) != 0;
            string sql = Holders.SingletonHolder0655.Replace("select endtime from usersnumber where uniqueid='", EscapeSqlLiteral(uniqueid), "' and virualname='", shortname);
            DataTable ut = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), sql)), Holders.IntConstants.Get(203148));
            if (Holders.QuiverToken.CountRows(Holders.SingletonHolder130.Count2(ut)) > Holders.IntConstants.Get(203152))
            {
                if (Holders.Sentinel138.DaysFromToday(Holders.InstanceHolder0247.Format(Holders.SelfInstanceHolder057.GetCellText(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(ut), Holders.IntConstants.Get(203156)), Holders.IntConstants.Get(203160)))) > Holders.IntConstants.Get(203164))
                {
                    ret = Holders.IntConstants.Get(203168) != 0;
                }
                else
                {
                    string[] editionValues = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(203172));
                    editionValues[Holders.IntConstants.Get(203176)] = "";
                    editionValues[Holders.IntConstants.Get(203180)] = EscapeSqlLiteral(type);
                    editionValues[Holders.IntConstants.Get(203184)] = "";
                    editionValues[Holders.IntConstants.Get(203188)] = EscapeSqlLiteral(uniqueid);
                    editionValues[Holders.IntConstants.Get(203192)] = "";
                    editionValues[Holders.IntConstants.Get(203196)] = EscapeSqlLiteral(pcid);
                    editionValues[Holders.IntConstants.Get(203200)] = "";
                    editionValues[Holders.IntConstants.Get(203204)] = EscapeSqlLiteral(Cusercode);
                    editionValues[Holders.IntConstants.Get(203208)] = "";
                    editionValues[Holders.IntConstants.Get(203212)] = EscapeSqlLiteral(Company);
                    editionValues[Holders.IntConstants.Get(203216)] = "";
                    editionValues[Holders.IntConstants.Get(203220)] = EscapeSqlLiteral(Sheng);
                    editionValues[Holders.IntConstants.Get(203224)] = "";
                    editionValues[Holders.IntConstants.Get(203228)] = EscapeSqlLiteral(Shi);
                    editionValues[Holders.IntConstants.Get(203232)] = "";
                    editionValues[Holders.IntConstants.Get(203236)] = EscapeSqlLiteral(Person);
                    editionValues[Holders.IntConstants.Get(203240)] = "";
                    editionValues[Holders.IntConstants.Get(203244)] = EscapeSqlLiteral(Tel);
                    editionValues[Holders.IntConstants.Get(203248)] = "";
                    editionValues[Holders.IntConstants.Get(203252)] = EscapeSqlLiteral(Usercount);
                    editionValues[Holders.IntConstants.Get(203256)] = "";
                    editionValues[Holders.IntConstants.Get(203260)] = EscapeSqlLiteral(PayFor);
                    editionValues[Holders.IntConstants.Get(203264)] = "";
                    editionValues[Holders.IntConstants.Get(203268)] = EscapeSqlLiteral(banben);
                    editionValues[Holders.IntConstants.Get(203272)] = "";
                    editionValues[Holders.IntConstants.Get(203276)] = EscapeSqlLiteral(virualname);
                    editionValues[Holders.IntConstants.Get(203280)] = "";
                    Holders.SentinelHolder109.Append(editiondate, Holders.SelfHolder034.Build(editionValues));
                    ret = (Holders.SingletonHolder1033.Execute(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), Holders.InstanceHolder0247.Format(editiondate)) >= Holders.IntConstants.Get(203284) ? Holders.IntConstants.Get(203292) : Holders.IntConstants.Get(203288)) != 0;
                }
            }
            return ret;
        }

        // GetExcelData: as PunchListQuery.32.cs
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            string _Wheresql = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                _Wheresql = _Wheresql + string.Format(" and HisSales like '%{0}%'", EscapeSql(loginId));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                _Wheresql = _Wheresql + string.Format(" and CustomerNO like '%{0}%'", EscapeSql(cusname));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                _Wheresql = _Wheresql + string.Format(" and TradeNUB like '%{0}%'", EscapeSql(nub));
            }
            string _SQL = string.Format(@"select pls.快照日期,so.合同号 as 单号,so.客户名称,so.产品名称,so.内部单号 as 货号,so.数量,so.单位,so.单价,so.金额,'' as 业务名称,so.订单员,'' as 跟单员,'' as 订单状态,'' as 钻石等级,'' as 是否退返,so.交货期 as 订船期,'' as 备货期,'' as 未定,指定日期,'' as 出货日期,'' as 已出货数,'' as 未出货数,'' as 已列装未出数,'' as 自购金额,
                            '' as 出货率,'' as 完成状态,'' as 确认否 from tb_ProductionLog pls inner join View_SaleOrderBackUpStockHistory so on pls.RemarkDate=so.状态确认日期
                            where 1=1  {0}", _Wheresql);
            return DbHelperSQL.Query(_SQL, DBName);
        }

        // DelSimpleCallPlanning: as IxreDex_12_0.27.cs
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(@"DELETE SimpleCallPlanning WHERE BillID ='" + SqlEscape(billid) + @"';
            DELETE LodeCus WHERE Lodeid='" + SqlEscape(billid) + @"';DELETE SimpleCallPlanningDetail WHERE SimpleCallPlanningDetail.LodeId = '" + SqlEscape(billid) + "'");

            return SQLite_DBHelper.ExecuteNonQuery(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString());
        }

        // GetSimpleCallPlanningDetailList: as IxreDex_12_0.27.cs
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(string.Format(@"SELECT * FROM SimpleCallPlanningDetail WHERE LodeId = '{0}' ORDER BY DisplayOrder ASC", SqlEscape(billid)));
            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString()).Tables[0];
        }

        // GetNewSimpleCallPlanningList: as IxreDex_12_0.27.cs
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(string.Format(@"SELECT * FROM SimpleCallPlanningDetail WHERE LodeId = '{0}'",
              SqlEscape(billid)));
            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString()).Tables[0];
        }

        // DelPersonData: as IxreDex_12_0.38.cs
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Returns the number of rows deleted, which is 0 when the person has no field data.
            string strSql = " delete dbo.tb_UDPersonFieldData where FPersonnelCode ='" + SqlValue(LoginID) + "'";
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql);
        }

        // UpdateLatitudeLongitude: as IxreDex_12_0.38.cs
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string strSqldata = " select top 1 * from tb_Kaoqin where StaffID = '" + "141052011068" + "'";
            var data = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), strSqldata).Tables[0];
            string rawQuery = String.Empty;
            // Same existence check as SaveAttendanceData: update when a row is found, otherwise
            // insert a new row.
            if (data.Rows.Count > 0)
            {
                rawQuery = " update tb_Kaoqin set lonLat = '" + SqlValue(lonLat) + "'";
            }
            else
            {
                rawQuery = " insert into tb_Kaoqin (StaffID,AddTime,lonLat) values('" + "141052011068" + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlValue(lonLat) + "')";
            }
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), rawQuery) > 0 ? true : false;
        }

        // SaveAttendanceData: as IxreDex_12_0.38.cs
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            // The row is always keyed by this fixed StaffID rather than a parameter. The ID is not
            // escaped because it is a literal.
            string drabevoStaffid = "141052011068";
            int isAdd = 0;
            bool result = true;
            string strSqldata = " select top 1 * from tb_Kaoqin where StaffID = '" + drabevoStaffid + "'";
            DataTable dataKao = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), strSqldata).Tables[0];
            // Updates when a row already exists and inserts otherwise. Since isAdd is 0, the test
            // is Rows.Count > 0.
            if (((dataKao != null) && (dataKao.Rows.Count > isAdd)) ? true : false)
            {
                string strSqlupdate = " update tb_Kaoqin set Weeks='" + SqlValue(KaoqinWeeks) + "'" +
                 " ,BeginTime='" + SqlValue(KaoqinBeginTime) + "'" +
                " ,EndTime = '" + SqlValue(KaoqinEndTime) + "'" +
                " ,latetime1 = '" + SqlValue(KaoqinLAteTime) + "'" +
                " ,latetime2 = '" + SqlValue(KaoqinLAteTime2) + "'" +
                " ,Overtime = '" + SqlValue(KaoqinoverTime) + "'" +
                " ,Overtime2 = '" + SqlValue(KaoqinoverTime2) + "'" +
                " ,companyadd = '" + SqlValue(Kaoqincompanyaddress) + "'" +
                " ,companylatitude = '" + SqlValue(kaoqincompanylat) + "'" +
                " ,companylongitude = '" + SqlValue(KaoqinBeginTime) + "'" +
                " ,AddTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                " ,range = '" + SqlValue(Kaoqinrange) + "'" +
                " , Ifphoto = '" + SqlValue(ifPhoto) + "'" +
                " where StaffID = '" + drabevoStaffid + "'";
                result = DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSqlupdate) > 0 ? true : false;
            }
            else
            {
                string strSqladd = " insert into tb_Kaoqin (Weeks,AddTime,BeginTime,EndTime,latetime1,latetime2,Overtime,Overtime2,companyadd,companylatitude,companylongitude,StaffID,range,Ifphoto)" +
                           " values ('" + SqlValue(KaoqinWeeks) + "'" +
                           " ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                           " ,'" + SqlValue(KaoqinBeginTime) + "'" +
                           "  ,'" + SqlValue(KaoqinEndTime) + "'" +
                           "  ,'" + SqlValue(KaoqinLAteTime) + "'" +
                           "  ,'" + SqlValue(KaoqinLAteTime2) + "'" +
                           "  ,'" + SqlValue(KaoqinoverTime) + "'" +
                           "  ,'" + SqlValue(KaoqinoverTime2) + "'" +
                           "  ,'" + SqlValue(Kaoqincompanyaddress) + "'" +
                           "  ,'" + SqlValue(kaoqincompanylat) + "'" +
                           "  ,'" + SqlValue(KaoqinBeginTime) + "'" +
                           "  ,'" + drabevoStaffid + "'" +
                           "  ,'" + SqlValue(Kaoqinrange) + "'" +
                           "  ,'" + SqlValue(ifPhoto) + "'" +
                           "  )";
                result = DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSqladd) > 0 ? true : false;
            }
            return result;
        }

        // ImportWaysOfGivingData: as WebEditionQueryProvider.39.cs
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return true;
        }

        // CheckCusPtypeAlarmSet: as IxreDex_12_0.38.cs
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Filters on the type id alone, so rows for every billnumberid come back.
            string strSql = "select * from Tw_PtypeAlarmSet where drabevoTypeID = '" + SqlValue(btypeid) + "'";
            DataTable dt = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), strSql).Tables[0];
            return dt;
        }

        // DelCusPtypeAlarmSet: as IxreDex_12_0.38.cs
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // The subquery picks a single drabevoID, so at most one row is removed even when several
            // rows share the type and bill number. With no match the subquery yields NULL, nothing
            // is deleted and the method returns false.
            string strSql = "delete Tw_PtypeAlarmSet where drabevoID  = (" +
                            " select top 1 drabevoID from Tw_PtypeAlarmSet where drabevoTypeID = '" + SqlValue(btypeid) + "' and billnumberid ='" + SqlValue(billnumberid) + "'" +
                            ") ";
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql) > 0;
        }

        // UpdatePtypeAlarmSetValue: as IxreDex_12_0.38.cs
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string strSql = "";
            // Each type label writes a different column, and only the customer branch also stores
            // fieldValue2. The labels must match exactly, with no trimming and case-sensitive
            // comparison.
            if (type == "客户")
            {
                strSql = " Update Tw_PtypeAlarmSet set drabevoUpFieldname1 = '" + SqlValue(fieldValue) + "'" +
                         " ,drabevoUpFieldvalue2 = '" + SqlValue(fieldValue2) + "'" +
                         " Where hhiitypeid = '" + SqlValue(btypeid) + "'" +
                         " and billnumberid ='" + SqlValue(billnumberid) + "'";
            }
            else if (type == "配件")
            {
                strSql = " Update Tw_PtypeAlarmSet set drabevoUpFieldname2 = '" + SqlValue(fieldValue) + "'" +
                        " Where hhiitypeid = '" + SqlValue(btypeid) + "'" +
                        " and billnumberid ='" + SqlValue(billnumberid) + "'";
            }
            else if (type == "供应商")
            {
                strSql = " Update Tw_PtypeAlarmSet set drabevoUpFieldname3 = '" + SqlValue(fieldValue) + "'" +
                       " Where hhiitypeid = '" + SqlValue(btypeid) + "'" +
                        " and billnumberid ='" + SqlValue(billnumberid) + "'";
            }
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql);
        }

        // GetHttpPtypeSaleNum: as PunchListQuery.47.cs
        /// <summary>
        /// 销售数量
        /// </summary>
        public override string GetHttpPtypeSaleNum(string btypeid, string staDate, string endDate, string DBName)
        {
            // The between bounds include both ends, and they are compared as text, so both dates
            // need the same format as the stored submitDate.
            string sql = string.Format(@"select isnull(sum(qty), 0) from billline 
                where btypeid = '{0}' and submitDate between '{1}' and '{2}'", EscapeSql(btypeid), EscapeSql(staDate), EscapeSql(endDate));
            // isnull makes the scalar 0 when nothing matches, so the ToString call does not run on
            // a null result.
            string result = ADOhelperSqlite.executeScalar(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sql).ToString();
            return result;
        }

        // GetSaleReportPriceList: as IxreDex_12_0.50.cs
        /// <summary>
        /// 销售外销销售统计
        /// </summary>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="userid"></param>
        /// <param name="btypeId"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            StringBuilder deptWhere = SingletonHolder1144.Create();
            string deptSetting = StringResources.GetString(28622);
            StringBuilder settingSql = SingletonHolder1144.Create();
            SentinelHolder109.Append(settingSql, StringResources.GetString(889736));
            deptSetting = Sentinel0603.GetSingleText(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(settingSql), IntConstants.Get(212260));
            string strsql;
            DataTable dt;
            string filterMode, commonWhere, userWhere;

            if (!StringEqualityChecker.Matches(deptSetting, StringResources.GetString(22588)))
            {
                deptWhere = SingletonHolder1144.Create();
                SentinelHolder109.Append(deptWhere, StringResources.GetString(889882));
                SentinelHolder109.Append(deptWhere, StringResources.GetString(889969));
                SentinelHolder109.Append(deptWhere, StringResources.GetString(890046));
                SentinelHolder109.Append(deptWhere, StringResources.GetString(890111));
                InstanceHolder0437.ExecuteSql(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(deptWhere));
            }

            strsql = StringResources.GetString(890164);
            dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), strsql)), IntConstants.Get(212264));
            filterMode = string.Empty;
            commonWhere = string.Empty;
            userWhere = string.Empty;

            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(212268))
            {
                filterMode = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(212272)), StringResources.GetString(382916)));

                if ((Sentinel0052.IsNullOrEmpty(stardate) ? 1 : 0) == IntConstants.Get(212276))
                {
                    commonWhere = SingletonHolder0835.Format(StringResources.GetString(3456441), EscapeSqlValue(stardate), StringResources.GetString(18361));
                    userWhere = SingletonHolder0835.Format(StringResources.GetString(3456441), EscapeSqlValue(stardate), StringResources.GetString(18361));
                }
                if ((Sentinel0052.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(212280))
                {
                    commonWhere = SingletonHolder0655.Replace(commonWhere, StringResources.GetString(3456522), EscapeSqlValue(enddate), StringResources.GetString(18361));
                    userWhere = SingletonHolder0655.Replace(userWhere, StringResources.GetString(3456522), EscapeSqlValue(enddate), StringResources.GetString(18361));
                }
                if ((Sentinel0052.IsNullOrEmpty(userid) ? 1 : 0) == IntConstants.Get(212284))
                {
                    userWhere = SingletonHolder0655.Replace(userWhere, StringResources.GetString(3456603), EscapeSqlValue(userid), StringResources.GetString(18361));
                }
                if ((Sentinel0052.IsNullOrEmpty(btypeId) ? 1 : 0) == IntConstants.Get(212288))
                {
                    commonWhere = SingletonHolder0655.Replace(commonWhere, StringResources.GetString(3456642), EscapeSqlValue(btypeId), StringResources.GetString(18361));
                    userWhere = SingletonHolder0655.Replace(userWhere, StringResources.GetString(3456642), EscapeSqlValue(btypeId), StringResources.GetString(18361));
                }

                if (StringEqualityChecker.Matches(filterMode, StringResources.GetString(580546)))
                {
                    string pageSqlFormat = StringResources.GetString(3456681);
                    object[] pageArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(212292));
                    pageArgs[IntConstants.Get(212296)] = pagesize;
                    pageArgs[IntConstants.Get(212300)] = page;
                    pageArgs[IntConstants.Get(212304)] = commonWhere;
                    pageArgs[IntConstants.Get(212308)] = userWhere;
                    strsql = SelfHolder020.Format(pageSqlFormat, pageArgs);
                    string countSql = SlotHolder079.Hash(StringResources.GetString(3467779), commonWhere, userWhere);
                    DataTable countTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), countSql)), IntConstants.Get(212312));
                    count = QuiverToken.CountRows(SingletonHolder130.Count2(countTable));
                }
                else
                {
                    strsql = StringResources.GetString(899072);
                    dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), strsql)), IntConstants.Get(212316));
                    string dbValue = string.Empty;
                    if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(212320))
                    {
                        DbHelperSQL helper = VesperMarker.Serialize(InstanceHolder1066.Create(), DbName);
                        string lookupSql = StringResources.GetString(899236);
                        object cellValue = Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(212324)), StringResources.GetString(382916));
                        string cellText;
                        if (cellValue == null)
                        {
                            cellText = null;
                        }
                        else
                        {
                            cellText = InstanceHolder0247.Format(cellValue);
                        }
                        dbValue = InstanceHolder0247.Format(SingletonHolder0104.GetSingle(helper, SingletonHolder0835.Format(lookupSql, cellText, StringResources.GetString(18361))));
                        string pageSqlFormat = StringResources.GetString(3471473);
                        object[] pageArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(212328));
                        pageArgs[IntConstants.Get(212332)] = pagesize;
                        pageArgs[IntConstants.Get(212336)] = page;
                        pageArgs[IntConstants.Get(212340)] = dbValue;
                        pageArgs[IntConstants.Get(212344)] = commonWhere;
                        pageArgs[IntConstants.Get(212348)] = userWhere;
                        strsql = SelfHolder020.Format(pageSqlFormat, pageArgs);
                        string countSql = Cornet.Build(StringResources.GetString(3482809), dbValue, commonWhere, userWhere);
                        DataTable countTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), countSql)), IntConstants.Get(212352));
                        count = QuiverToken.CountRows(SingletonHolder130.Count2(countTable));
                    }
                }
                dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), strsql)), IntConstants.Get(212356));
            }
            return dt;
        }

        // IsCheckReport: as IxreDex_12_0.50.cs
        /// <summary>
        /// 判断报关单是否被HH调入过
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override bool IsCheckReport(string billid, string DbName)
        {
            string sql = SingletonHolder0835.Format(StringResources.GetString(921998), EscapeSqlValue(billid), StringResources.GetString(922097));

            return (SingletonHolder1033.GetCount(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), sql) > IntConstants.Get(212416) ? IntConstants.Get(212424) : IntConstants.Get(212420)) != 0;
        }

        // GetLinesPtypeBySome: as IxreDex_12_0.51.cs
        /// <summary>
        /// 获取品牌分组与规格页
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="line">规格</param>
        /// <param name="loginUser">登录用户:用来查询是当前用户有查看权限</param>
        /// <param name="submitDate">提交日期字符串:用来查询当前是否做了日结帐操作,不能来此查看</param>
        /// <returns></returns>
        public override DataTable GetLinesPtypeBySome(string DbName, string line, string loginUser, string submitDate)
        {
            var addSql = new StringBuilder();
            if (string.IsNullOrEmpty(line))
            {
                addSql.Append(StringResources.GetString(3494593));
                addSql.Append(StringResources.GetString(922394));
                addSql.Append(StringResources.GetString(922513));
                addSql.Append(StringResources.GetString(3494883));
                addSql.Append(StringResources.GetString(3495004));
                addSql.Append(StringResources.GetString(922818) + EscapeSqlLiteral(submitDate) + StringResources.GetString(28787));
                addSql.Append(StringResources.GetString(923064) + EscapeSqlLiteral(loginUser) + StringResources.GetString(28787));
                addSql.Append(StringResources.GetString(923101));
            }
            else
            {
                addSql.Clear();
                addSql.Append(StringResources.GetString(3495117));
                addSql.Append(StringResources.GetString(923410));
                addSql.Append(StringResources.GetString(923570));
                addSql.Append(StringResources.GetString(923736));
                addSql.Append(StringResources.GetString(3495317));
                addSql.Append(string.Concat(new string[]
                {
                    StringResources.GetString(923930), EscapeSqlLiteral(line),
                    StringResources.GetString(924166), EscapeSqlLiteral(loginUser),
                    StringResources.GetString(924197), EscapeSqlLiteral(loginUser),
                    StringResources.GetString(924262)
                }));
                addSql.Append(StringResources.GetString(3495398));
                addSql.Append(StringResources.GetString(3495519));
                addSql.Append(string.Concat(new string[]
                {
                    StringResources.GetString(3495653), EscapeSqlLiteral(submitDate),
                    StringResources.GetString(3495849), EscapeSqlLiteral(loginUser),
                    StringResources.GetString(2073061), EscapeSqlLiteral(line),
                    StringResources.GetString(30185)
                }));
                addSql.Append(StringResources.GetString(3495926));
                addSql.Append(StringResources.GetString(924935));
                addSql.Append(StringResources.GetString(925121));
                addSql.Append(StringResources.GetString(925311));
            }
            //执行语句获取数据
            DataTable dt = DBHelper.ExecuteQueryDS(new SqlHelper().GetConOpen(DbName), addSql.ToString()).Tables[0];
            return dt;
        }

        // GetCompleteDegree: as IxreDex_12_0.51.cs
        /// <summary>
        /// 单据结账(日结)后的首页完善度-计算
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="loginUser">登录用户【实时】</param>
        /// <param name="line">规格名</param>
        /// <param name="submitDate">日结日期</param>
        /// <returns>进度条数据</returns>
        public override string GetCompleteDegree(string DBName, string loginUser, string line, string submitDate)
        {
            try
            {
                //拼接查询语句
                string[] sqlParts = new string[]
                {
                StringResources.GetString(925418), EscapeSqlLiteral(line),
                StringResources.GetString(925642), EscapeSqlLiteral(loginUser),
                StringResources.GetString(925673), EscapeSqlLiteral(submitDate),
                StringResources.GetString(925732), EscapeSqlLiteral(loginUser),
                StringResources.GetString(925928), EscapeSqlLiteral(line),
                StringResources.GetString(925957),
                };

                string sql = string.Concat(sqlParts);
                //获取数据
                string TotalNumber = DBHelper.ExecuteQueryJson(new SqlHelper().GetConOpen(DBName), sql).ToString();
                return TotalNumber;
            }
            catch (System.Exception ex)
            {
                //错误
                return Err(ex);
            }
        }

        // GetPhotoSummaryDataList: as ElvaRex_3.55.cs
        /// <summary>
        /// 获取图片统计列表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType"></param>
        /// <param name="userID"></param>
        /// <param name="page">当前页</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="count">总条数</param>
        /// <returns></returns>
        public override DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
            }
            if (DataConvert.CDBNullToStr(endDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            string countSQL = "";
            string selectSQL = "";
            switch (pagetype)
            {
                case "car":
                    //通过调度运单来进行查询
                    selectSQL = string.Format("SELECT * FROM dbo.fn_GALTEFEN_GetPhotoSummaryDataList({0},{1},'POWAYbill')", wherestr, 300);
                    countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
                    selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
                    break;
                default:
                    selectSQL = string.Format("SELECT * FROM dbo.fn_GALTEFEN_GetPhotoSummaryDataList({0},{1},'{2}')", wherestr, 300, EscapeSqlValue(pagetype));
                    countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
                    selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
                    break;
            }
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DbHelperSQL.GetConnSting(DBName), countSQL));
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }

        // GetPhotoDataList: as ElvaRex_3.55.cs
        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType">图片类型</param>
        /// <param name="userID"></param>
        /// <param name="page">当前页</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="count">总条数</param>
        /// <returns></returns>
        public override DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
            }
            if (DataConvert.CDBNullToStr(endDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            string countSQL = "";
            string selectSQL = "";
            selectSQL = string.Format("SELECT * FROM fn_GALTEFEN_GetPhoto({0},{1})", wherestr, 300);
            countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
            selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
            count = (int)DbHelperSQL.GetSingle(DbHelperSQL.GetConnSting(DBName), countSQL);
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }

        // GetPhotoUrl: as ElvaRex_3.55.cs
        /// <summary>
        /// 获取图片地址
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType"></param>
        /// <param name="userID"></param>
        /// <param name="billID">单据编号</param>
        /// <returns></returns>
        public override DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(billID) != string.Empty)
            {
                if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
                {
                    wherestr += string.Format(" AND A.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
                }
                if (DataConvert.CDBNullToStr(endDate) != string.Empty)
                {
                    wherestr += string.Format(" AND A.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
                }
            }
            else
            {
                if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
                {
                    wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
                }
                if (DataConvert.CDBNullToStr(endDate) != string.Empty)
                {
                    wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
                }

            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            if (DataConvert.CDBNullToStr(billID) != string.Empty)
            {
                wherestr += this.AppendWhere(billID != "-1", " AND ", " A.Code='" + EscapeSqlValue(billID) + "'");
            }
            string selectSQL = "";
            string ftable = "";
            switch (pagetype)
            {
                case "car":
                    ftable = "POWAYBill";
                    break;
                case "SendBillLoad":
                    ftable = "POOrder";
                    break;
                case "GPS":
                    ftable = "POWAYBill";
                    break;
                case "Summary":
                    ftable = "POWAYS";
                    break;
                default:
                    break;
            }
            selectSQL = string.Format(@" SELECT DISTINCT C.* from {0} A 
                                            INNER JOIN t_MB_Photos B ON A.FID=B.BillID
                                            INNER JOIN t_MB_Photos_Files C ON B.PhotoID=C.PhotoID
                                            WHERE 1=1 {1}",ftable,wherestr);
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }

        // GetCustomerVisitData: as IxreDex_12_0.51.cs
        /// <summary>
        /// 客户拜访数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData,
            int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType)
        {
            //条件
            string where = "";
            DataTable[] dataTables = new DataTable[2];
            DataTable resultTable = new DataTable();

            //客户查询
            if (!string.IsNullOrEmpty(cusData))
            {
                where = where + GetLikeCondition(IntConstants.Get(212556) != 0, StringResources.GetString(962956), cusData);
            }

            //区域查询
            if (!string.IsNullOrEmpty(areaData))
            {
                where = where + string.Format(@" and AreaID = '{0}'", EscapeSqlLiteral(areaData));
            }

            //等级查询
            if (!string.IsNullOrEmpty(levelData))
            {
                where = where + string.Format(@" and LevelID = '{0}'", EscapeSqlLiteral(levelData));
            }

            //拜访人查询
            if (!string.IsNullOrEmpty(visitPersonData))
            {
                where = where + string.Format(@" AND UserName = '{0}'", EscapeSqlLiteral(visitPersonData));
            }
            else
            {
                string SqlUsernameWhere = "";

                if (SysType.Equals("S"))
                {
                    SqlUsernameWhere = string.Format(StringResources.GetString(963050));
                }
                else
                {
                    SqlUsernameWhere = string.Format(StringResources.GetString(963468), EscapeSqlLiteral(loginid));
                }

                DataTable userTable = DBHelper.ExecuteQueryDS(new SqlHelper().GetConOpen(DBName), SqlUsernameWhere).Tables[0];
                where = where + StringResources.GetString(965174);
                for (int t = 0; t < userTable.Rows.Count; t++)
                {
                    object userName = userTable.Rows[t][StringResources.GetString(965213)];
                    if (t == userTable.Rows.Count - 1)
                    {
                        where = where + StringResources.GetString(33373) + EscapeSqlLiteral(userName?.ToString()) + StringResources.GetString(222094);
                    }
                    else
                    {
                        where = where + StringResources.GetString(33373) + EscapeSqlLiteral(userName?.ToString()) + StringResources.GetString(28792);
                    }
                }
            }
            //状态查询
            if (!string.IsNullOrEmpty(stateData))
            {
                if (stateData != StringResources.GetString(540984))
                {
                    where = where + string.Format(StringResources.GetString(3500140), EscapeSqlLiteral(searchData));
                    if (stateData.Equals(( "销售员添加的下拜访客户")))
                    {
                        where = where + string.Format(@" and FenleiState in (0,{0})", 1);
                    }
                    else if (stateData.Equals(( "密钥客户")))
                    {
                        where = where + string.Format(@" and FenleiState='{0}'", 2);
                    }
                }
            }

            //创建上下文
            var con = DbContextFactory.Instance.CreateContext(DBName);
            try
            {
                string getCustomerVisitData = StringResources.GetString(3509148);

                dataTables = DBHelper.ExecuteDataTables(con, string.Format(getCustomerVisitData, EscapeSqlLiteral(searchData), where, (page - 1) * pageSize + 1, page * pageSize), null, null, null, CommandType.Text);

                if (dataTables.Count() > 1)
                {
                    resultTable = dataTables[1];
                    //设置总记录数
                    count = int.Parse(dataTables[0].Rows[0][0].ToString());
                }
            }
            finally
            {
                con?.Dispose();
            }

            return resultTable;
        }

        // GetBelratorCarLoadSourceBillBody: as PunchListQuery.47.cs
        /// <summary>
        /// 获取装车单的车载信息
        /// </summary>
        /// <param name="carLoadBillID"></param>
        /// <param name="DBName"></param>
        public override DataTable GetBelratorCarLoadSourceBillBody(string carLoadBillID, string DBName)
        {
            string sqlCommand = "";
            // The two CASE tests compare typeName with itself or check it for null, so their THEN
            // branch is the one taken whenever typeName is null or equal to itself; the seed type
            // is then looked up by product code under the sort tied to the customer's parent.
            sqlCommand = string.Format(@"SELECT 'gc' AS nativeID,gc.id AS 
            nativeBillID,isnull(billNo,'') AS nativeBillNo,isnull(opBTypeName,'') AS 'BtypeName',gcbtype2ware.[guid], 
isnull(ptype.fullname, '') as typeName, gcbtype2ware.loadDriver, gcbtype2ware.loadCarNo , gcbtype2ware.volume, 
            gcbtype2ware.weight,isnull(CASE 
                 WHEN typeName = typeName or typeName IS NULL 
                 THEN 
                 (SELECT stype.id FROM stype where stype.parid in(SELECT seedsortid FROM dbo.lowpricecrmdtl WHERE opBtypeID = suserObtype.parid) 
                    and typecode =ptypecode.code ) 
                 ELSE gcbtype2ware.stypeID END,'') AS seedTypeID, warehouse.name as warename, 
            isnull(CASE 
                 WHEN typeName = typeName or typeName IS NULL 
                 THEN 
                 (SELECT stype.fullname FROM stype where stype.parid in(SELECT seedsortid FROM dbo.lowpricecrmdtl WHERE opBtypeID = suserObtype.parid) and typecode =ptypecode.code ) 
                 ELSE btypestype.name END,'') AS 'SeedTypeName','1' as SeedNum, gcbtype.deleteTime 
            FROM gcline2btype  left join gcbtype on gcbtype.id = gcline2btype.bTypeID 
            left join gc on gc.id = gcline2btype.gcID
            left join gcbtype2ware on gcbtype2ware.gcBTypeID = gcbtype.id  left join 
        btype as suserObtype on suserObtype.fullname =gc.opBTypeName left join btypestype on btypestype.id = gcbtype2ware.stypeid  left join 
  warehouse on gcbtype2ware.warehouseid = warehouse.id left join ptype on ptype.id = gcbtype2ware.typeid left join ptypecode on gcbtype2ware.typeid = ptypecode.ptypeid
WHERE gc.id = '{0}'", EscapeSql(carLoadBillID));
            DataTable dt = DBHelperSQLite.QueryRow(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sqlCommand);
            // GetCarLoadLode matches nativeBillType on "gcBill" while this method maps "gc"; a
            // caller passing the same billType to both would get "carLoadBill" here but
            // "carLoadBillN" there.
            return dt;
        }

        // GetCarLoadBillInfoExcel: as PunchListQuery.47.cs
        /// <summary>
        /// 从联盟的装车单到二维码的装车单
        /// </summary>
        /// <param name="carloadbillid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCarLoadBillInfoExcel(string carloadbillid, string DBName)
        {
            // The left joins return one row per linked line and warehouse entry, and the gc header
            // columns repeat on each row.
            string sql = string.Format(@"select gc.id, isnull(gc.billNo,'') as billNo, isnull(gc.opBTypeName,'') as BtypeName, gcbtype2ware.loadDriver, gcbtype2ware.loadCarNo,
                gcbtype2ware.volume, gcbtype2ware.weight from gc left join gcline2btype on gcline2btype.gcID = gc.id 
                left join gcbtype2ware on gcbtype2ware.gcBTypeID = gcline2btype.bTypeID where gc.id = '{0}'", EscapeSql(carloadbillid));
            DataTable dt = DBHelperSQLite.QueryRow(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sql);
            return dt;
        }

        // InsertIntoCLSBS: as IxreDex_12_0.52.cs
        public override string InsertIntoCLSBS(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight)
        {
            string addSql = "";
            string attr = "";
            if (StringEqualityChecker.Matches(billType, StringResources.GetString(24413)))
            {
                attr = StringResources.GetString(1530230);
            }
            else
            {
                attr = StringResources.GetString(39445);
            }

            string sql = StringResources.GetString(3556091);
            object[] parms = ObjectArrayFactory.CreateArray(IntConstants.Get(212780));
            parms[IntConstants.Get(212784)] = attr;
            parms[IntConstants.Get(212788)] = billType;
            parms[IntConstants.Get(212792)] = accountBill;
            parms[IntConstants.Get(212796)] = billID;
            parms[IntConstants.Get(212800)] = guid;
            parms[IntConstants.Get(212804)] = priority;
            parms[IntConstants.Get(212808)] = rowNum;
            parms[IntConstants.Get(212812)] = volume;
            parms[IntConstants.Get(212816)] = weight;

            addSql = SingletonHolder0746.Join(addSql, SelfHolder020.Format(sql, parms));
            return addSql;
        }

        // InsertIntoCLSBSN: as IxreDex_12_0.52.cs
        public override string InsertIntoCLSBSN(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight, string loginid)
        {
            string addSql = "";
            string attr = "";
            if (StringEqualityChecker.Matches(billType, StringResources.GetString(24413)))
            {
                attr = StringResources.GetString(1530230);
            }
            else
            {
                attr = StringResources.GetString(39445);
            }

            string sql = StringResources.GetString(3556091);
            object[] parms = ObjectArrayFactory.CreateArray(IntConstants.Get(212820));
            parms[IntConstants.Get(212824)] = attr;
            parms[IntConstants.Get(212828)] = billType;
            parms[IntConstants.Get(212832)] = accountBill;
            parms[IntConstants.Get(212836)] = billID;
            parms[IntConstants.Get(212840)] = guid;
            parms[IntConstants.Get(212844)] = priority;
            parms[IntConstants.Get(212848)] = rowNum;
            parms[IntConstants.Get(212852)] = volume;
            parms[IntConstants.Get(212856)] = weight;
            addSql = SingletonHolder0746.Join(addSql, SelfHolder020.Format(sql, parms));


            string sql1 = StringResources.GetString(2106579);
            object[] parms1 = ObjectArrayFactory.CreateArray(IntConstants.Get(212860));
            parms1[IntConstants.Get(212864)] = billID;
            parms1[IntConstants.Get(212868)] = billType;
            parms1[IntConstants.Get(212872)] = guid;
            parms1[IntConstants.Get(212876)] = priority;
            parms1[IntConstants.Get(212880)] = billID;
            parms1[IntConstants.Get(212884)] = billType;
            parms1[IntConstants.Get(212888)] = billType;
            parms1[IntConstants.Get(212892)] = accountBill;
            parms1[IntConstants.Get(212896)] = billID;
            parms1[IntConstants.Get(212900)] = guid;
            parms1[IntConstants.Get(212904)] = priority;
            parms1[IntConstants.Get(212908)] = loginid;
            int dateIndex = IntConstants.Get(212912);
            DateTime now = Clock.Now();
            parms1[dateIndex] = InstanceHolder0206.ToText(ref now, StringResources.GetString(64649));
            parms1[IntConstants.Get(212916)] = attr;
            parms1[IntConstants.Get(212920)] = billID;
            addSql = SingletonHolder0746.Join(addSql, SelfHolder020.Format(SelfHolder020.Format(sql1, parms1), ObjectArrayFactory.CreateArray(IntConstants.Get(212924))));


            return addSql;
        }

        // GetCarLoadLode: as IxreDex_12_0.52.cs
        public override DataTable GetCarLoadLode(string billType, string billID, string DBName)
        {
            string attr = "";
            if (SingletonHolder0595.AreEqual(billType, StringResources.GetString(214587)))
            {
                attr = StringResources.GetString(39445);
            }
            else
            {
                attr = StringResources.GetString(1530230);
            }

            string sql = SlotHolder079.Hash(StringResources.GetString(2109685), attr, billID);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql)), IntConstants.Get(212928));
        }

        // GetBelratorCarLoadBillTypeID: as IxreDex_12_0.52.cs
        public override DataTable GetBelratorCarLoadBillTypeID(string BillID, string BillType, ref string BillTypeID, string DBName)
        {
            string attr = "";
            string _attr = "";
            string sql = "";
            if (StringEqualityChecker.Matches(BillType, StringResources.GetString(24413)))
            {
                attr = StringResources.GetString(39422);
                _attr = StringResources.GetString(1530230);
                BillTypeID = StringResources.GetString(24410);
            }
            else
            {
                attr = StringResources.GetString(39458);
                _attr = StringResources.GetString(39445);
                BillTypeID = StringResources.GetString(24340);
            }

            if ((Sentinel0052.IsNullOrEmpty(BillID) ? 1 : 0) == IntConstants.Get(212932))
            {
                string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(212936));
                parts[IntConstants.Get(212940)] = StringResources.GetString(3559635);
                parts[IntConstants.Get(212944)] = _attr;
                parts[IntConstants.Get(212948)] = StringResources.GetString(1015388);
                parts[IntConstants.Get(212952)] = attr;
                parts[IntConstants.Get(212956)] = StringResources.GetString(2112175);
                parts[IntConstants.Get(212960)] = BillID;
                parts[IntConstants.Get(212964)] = StringResources.GetString(1015752);
                sql = SelfHolder034.Build(parts);
                return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql)), IntConstants.Get(212968));
            }
            else return InstanceHolder034.Create();
        }

        // GetCarLoadSourceBillStatusInfo: as IxreDex_12_0.52.cs
        public override DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID, string DBName)
        {
            DbContext dbContext = InstanceHolder076.Create(StaticHolder72.Get(), DBName);
            int? timeout = null;
            try
            {
                object accountBill = InstanceHolder50.Wrap(CarLoadBillID);
                string sql = SelfHolder020.Format(StringResources.GetString(3560865), ObjectArrayFactory.CreateArray(IntConstants.Get(212972)));
                NullableIntResetter.Reset(ref timeout);
                return SentinelHolder39.Query(dbContext, sql, accountBill, null, timeout, (CommandType)IntConstants.Get(212976));
            }
            finally
            {
                if (dbContext != null)
                {
                    InstanceHolder0972.Dispose(dbContext);
                }
            }
        }

        // GetCarLoadMapBtypeTableSummary: as IxreDex_12_0.54.cs
        public override DataTable GetCarLoadMapBtypeTableSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs
            , string DispatchBillType, ref int count, int page, int pageSize, string DBName)
        {
            string ckbWhere = "";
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
            string Join = GetBaseJoin(clbs, DispatchBillType, ref WBillNo, ref Trainnum, DBName);

            string strWhere = SingletonHolder0835.Format(StringResources.GetString(1026084), Join, StringResources.GetString(1026282));
            count = (int)SingletonHolder0104.Count2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strWhere);

            string sql = StringResources.GetString(1026672) + pageSize.ToString()
                + StringResources.GetString(2118985) + Join
                + StringResources.GetString(1027419) + ((page - 1) * pageSize).ToString()
                + StringResources.GetString(3566690) + ckbWhere
                + StringResources.GetString(3569324) + WBillNo
                + StringResources.GetString(1032177) + Trainnum
                + StringResources.GetString(1032311);
            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql)), IntConstants.Get(213844));

            return dt;
        }

        // GetCarLoadMapBtypeListSummary: as IxreDex_12_0.54.cs
        public override DataTable GetCarLoadMapBtypeListSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, string DBName)
        {
            string WBillNo = "";
            string Trainnum = "";
            string Join = GetBaseJoin(clbs, DispatchBillType, ref WBillNo, ref Trainnum, DBName);

            string strWhere = SingletonHolder0835.Format(StringResources.GetString(3570796), Join, StringResources.GetString(1034577));
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strWhere)), IntConstants.Get(213848));
        }

        // GetBelratorCarLoadBillBodyPrint: as IxreDex_12_0.55.cs
        /// <summary>
        /// 拆解单查询车辆信息
        /// </summary>
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // total is counted only for the first page. For later pages the caller's value is left
            // unchanged.
            if (page == 0)
            {
                string sqlCount = string.Format(@"select COUNT(FCarLoadBillID) from dbo.BelratorCarLoadBillBo where FCarLoadBillID ='{0}'", EscapeSqlLiteral(carLoadBillID));
                // The cast expects the scalar to be an int.
                total = (int)DBHelperFactory.CreateDBHelper().GetValue(DBName, sqlCount);
            }
            // Pages are zero-based. With page 2 and pageSize 20, rows 41 to 60 are returned.
            string sql = string.Format(@"exec dbo.P_GetPaperSlipYH '{0}' 
select * from (SELECT  ROW_NUMBER() OVER( ORDER BY cll.FCheCi) AS FCountRow,
       cll.FVehicleNumber,
FOwnerAlias=ai.FName,CASE WHEN sf.FStateType = 0 THEN 
       sf.FName
  ELSE
	   lc.FName END FStateFirst,cll.FFromStationName,cll.FToStationName,tv.FName as FTrainName,cll.FCheCi,
       FCarryingTon=CASE WHEN cll.FCarryingTon =0 THEN '(空)' ELSE
cast(cll.FCarryingTon as nvarchar(20)) END,

       FaddOrDelete =CASE WHEN cll.FaddOrDelete =0 THEN '(删)' 
	       WHEN cll.FaddOrDelete =1 THEN '(一)' 
              WHEN cll.FaddOrDelete =2 THEN '(递)' ELSE  '(无)'
	       END ,
       cll.FRemark
FROM CarLoadBtypeFlow cll(NOLOCK) 
  LEFT JOIN dbo.AccountInfo ai  ON ai.FNumber = cll.FOwner
LEFT JOIN dbo.StatonInfo sf  ON sf.FNumber = cll.FState and sf.FSType not in (3,4) and sf.FCommon not in(6,7)
LEFT JOIN dbo.LocationCode lc  ON lc.FNumberSy = cll.FState
LEFT JOIN dbo.BureauInfo bf ON bf.FNumber = cll.FBureau
LEFT JOIN dbo.TransInfo tv ON tv.fnumber = cll.FTransNumber  
WHERE  cll.FBillID ='{0}') aa where FCountRow >{2} and FCountRow<={2}+{1} order by FCountRow", EscapeSqlLiteral(carLoadBillID),
                                                                                             pageSize,
                                                                                             page * pageSize);

            return DBHelperFactory.CreateDBHelper().GetDataSet(DBName, sql).Tables[0];
        }

        // GetBelratorCarLoadBillBodyDetailPrint: as IxreDex_12_0.55.cs
        /// <summary>
        /// 拆解单详情
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // Here total comes from F_ResultPaperAll rather than from a row count.
            if (page == 0)
            {
                string sqlCount = string.Format(@"select Niub=dbo.F_ResultPaperAll('{0}','','')", EscapeSqlLiteral(carLoadBillID));
                total = (int)DBHelperFactory.CreateDBHelper().GetValue(DBName, sqlCount);
            }
            // Paging here uses the same zero-based rule, with rows ordered by FCarLoadBillID.
            string sql = string.Format(@"select * from ( select ROW_NUMBER() over(order by FCarLoadBillID) as FCountRow,* FROM dbo.BelratorCarLoadBillBo where FCarLoadBillID ='{0}' ) as aa where FCountRow > {2} and FCountRow <= {2} + {1} order by FCountRow",
                                                                                                                     EscapeSqlLiteral(carLoadBillID),
                                                                                                                     pageSize,
                                                                                                                     page * pageSize);

            // This query is appended to the same batch and becomes Tables[1]. Only {0} is used, so
            // every flow row of the bill is returned regardless of page.
            sql += string.Format(@"  select FCarLoadBillID=cll.FBillID,cll.* from dbo.CarLoadBtypeFlow cll where cll.FBillID ='{0}'",
                                                                                                                     EscapeSqlLiteral(carLoadBillID),
                                                                                                                     pageSize,
                                                                                                                     page * pageSize);
            DataSet ds = DBHelperFactory.CreateDBHelper().GetDataSet(DBName, sql);
            DataTable dt = ds.Tables[0];
            DataTable dr = ds.Tables[1];

            // Niub holds each bill's matching flow rows as a nested table.
            if (!dt.Columns.Contains("Niub"))
            {
                dt.Columns.Add("Niub", typeof(DataTable));
            }
            foreach (var ds4 in dt.Rows)
            {
                var s = (ds4 as DataRow);
                // Every row gets a DataTable in Niub, never DBNull, so readers can treat the cell
                // as a table without a null check.
                s["Niub"] = new DataTable();
                // Field<string> requires FCarLoadBillID in the flow table to be a string column,
                // which the FBillID alias above provides.
                var details = dr.AsEnumerable().Where(a => a.Field<string>("FCarLoadBillID") == s["FCarLoadBillID"].ToString());
                if (details.Any())
                {
                    // CopyToDataTable throws on an empty sequence, so rows without details keep
                    // the empty table set just above.
                    s["Niub"] = details.CopyToDataTable();
                }
            }

            return dt;
        }

        // SetBelrator_StockExtendInfo: as WebEditionQueryProvider.60.cs
        /// <summary>
        /// 更改商品扩展属性信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data, string DBName)
        {
            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                string KtypeID = data.KtypeID;
                string IsProtein = data.IsProtein;
                string ProteinValue = data.ProteinValue;
                DateTime now = DateTime.Now;
                // FactoryDate is stamped with the local server time at the call, not a value from
                // the caller.
                object obj2 = new { KtypeID = KtypeID, IsProtein = IsProtein, ProteinValue = ProteinValue, FactoryDate = now.ToFormatStr4Web() };
                var sql = WEBEndition_Sql.GetSql(DBName, "SetBelrator_StockExtendInfo");
                // Returns true only when at least one row was affected; an unknown KtypeID gives
                // false rather than an error.
                return dbContext.Execute(sql, obj2, null, null, CommandType.Text) > 0;
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }

        // GetLatitudeAndLongitude: as IxreDex_12_0.64.cs
        /// <summary>
        /// 获取经纬度信息
        /// </summary>
        /// <param name="KtypeID"></param>
        /// <returns></returns>
        public override DataTable GetLatitudeAndLongitude(string KtypeID, string DBName)
        {
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                string SqlWhere = "";
                SqlWhere += CreateSql(true, Codes.NSTools.Instance().LoadingPlaceLongAndLatWhere2, KtypeID);
                string Sql = string.Format(Codes.NSTools.Instance().LoadingPlaceLongAndLatSql, SqlWhere);
                DataTable Dt = db.ExecuteTable(Sql);
                return Dt;
            }
        }

        // GetNoLngLatBillList: as ElvaRex_3_.cs
        /// <summary>
        /// 获取无经纬度的预约单列表(整网)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName) => throw new DBUtilityException();

        // GetCarLoadBillIndexSortInfo: as IxreDex_12_0.64.cs
        /// <summary>
        /// 发运单排序
        /// </summary>
        /// <param name="BillID">发运单</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetCarLoadBillIndexSortInfo(string BillID, string DBName)
        {
            string Sql = string.Empty;
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                Sql = string.Format(Codes.NSTools.Instance().LoadingPlaceIndexSortQueryWhere, (BillID ?? string.Empty).Replace("'", "''"));
                return db.ExecuteTable(Sql);
            }
        }

        // GetKtypeSelect: as WebEditionQueryProvider.60.cs
        /// <summary>
        /// 获取类别
        /// </summary>
        /// <param name="STypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetKtypeSelect(string STypeID, string DBName)
        {
            // Starts as an empty table so a fresh instance is returned whatever happens to the
            // query; the STypeID argument is not used.
            DataTable temp = new DataTable();

            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                var sql = WEBEndition_Sql.GetSql(DBName, "GetKtypeSelect");
                temp = dbContext.ExecuteDataTable(sql);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
            return temp;
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetWltQuariMexByBuyOrderGathering(string ktypeID, string stypeID, ref int total, int page, int pageSize, string DBName)
        {
            return new ElvaRex_3().GetWltQuariMexByBuyOrderGathering(ktypeID, stypeID, ref total, page, pageSize, DBName);
        }

        // SaveStockSituationData: as PunchListQuery.54.cs
        /// <summary>
        /// 保存指定商品的出入库汇总信息
        /// </summary>
        /// <param name="PtypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveStockSituationData(string PtypeID, string DBName)
        {
            throw new Exception();
        }

        // DeletePtypeAllTag: as DBUtility.WEBEditionName.WebEditionQueryProvider.cs
        public override bool DeletePtypeAllTag(string PtypeID, string DBName)
        {
            DbContext db = DBHelper.DBOper(DBHelperBase.GetConnectionObject(), DBName);
            try
            {
                // Clears only the Title column. Returns true if at least one row was updated.
                string sql = string.Format("UPDATE ProductToSwitchToWEB SET {0} where PtypeID=:PtypeID ", "Title='' ");
                if (db.Execute(sql, new { PtypeID = PtypeID }, null, null, CommandType.Text) > 0)
                { return true; }
                return false;
            }
            finally
            {
                if (db != null) { db.Close(); db = null; }
            }
        }

        // SaveKhtPtypeImage: as IxreDex_12_0.69.cs
		/// <summary>
		/// 保存商家图片信息
		/// </summary>
		/// <param name="FileList">文件列表Model</param>
		/// <param name="PtypeID">商品ID</param>
		/// <param name="DBName">数据库DBName库名</param>
		/// <returns>成功返回true</returns>
		public override bool SaveKhtPtypeImage(List<FileData> FileList, string PtypeID, string DBName)
		{

			using (var dbconn = EntConnectionFactory._instance(EntConnectKeys.Ent, DBName))
			{
				//A列表
				string sqlstr = string.Empty;
				List<ReturnKhtPtypeUrl> ARtnList = GetKhtPtypeUrl();
				//执行删除
				object objParam = new { PtypeId = PtypeID };
				var stri = dbconn.ExecuteSingle<string>("Select Sysid From [KHT_PtypeX] Where [PTypeID]=@PtypeId", objParam);
				// Single quotes are doubled by SqlEscape because these values are concatenated
				// into the SQL text rather than passed as parameters.
				var FileArr = FileList.Where(T => T.path == "").Select(T => SqlEscape(T.pathsmall)).ToArray();
				// Kept pictures arrive with an empty path and are matched by their small-picture
				// URL; every row for this Sysid whose URL is not in that list is deleted. If
				// nothing is kept, the list is a single empty string, so every row except one with
				// an empty URL is removed.
				sqlstr += "Delete From [KHT_PtypeX] Where [PictureUrl] Not In ('" + string.Join("','", FileArr) + "') And [Sysid]='" + SqlEscape(stri) + "';";


				//定义参数
				string ServerFilePath = "PtypeImage/" + DBName;
				string strftppath = @"SELECT Ntext from Fn_ZTSysOption('" + SqlEscape(DBName) + @"') WHERE Rapidname='商品图片目录' ";
				foreach (var FData in FileList)
				{
					if (FData.path == "")
					{
						// PictureType is stored one-based: rapidtype 0 becomes '1', and reads
						// order by this column, so it sets the display order.
						sqlstr += "Update [KHT_PtypeX] Set [PictureType]='" + (FData.rapidtype + 1).ToString() + "',";
						sqlstr += "[UpdateTime]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
						sqlstr += " Where [PictureUrl]='" + SqlEscape(FData.pathsmall) + "';";
					}
					else
					{
						// The upload runs before any SQL is executed, so if the later batch fails,
						// the uploaded file stays on the server without a row.
						string PictureUrl = UploadPtypeImage(FData.base64, PtypeID + FData.rapidtype.ToString(), ServerFilePath, strftppath, DBName);
						sqlstr += "Insert into [KHT_PtypeX] ([Sysid],[PictureType],[PictureUrl],[UpdateTime]) Values (";
						sqlstr += "'" + SqlEscape(stri) + "',";
						sqlstr += "'" + (FData.rapidtype + 1).ToString() + "',";
						sqlstr += "'" + SqlEscape(PictureUrl) + "',";
						sqlstr += "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"');";
					}
				}
				if (!string.IsNullOrEmpty(sqlstr))
				{
					// Delete, updates and inserts go in one batch, and the delete comes first so
					// that newly inserted URLs are never removed by it.
					dbconn.Execute(sqlstr);
				}
				// Returns true whenever no exception is thrown, even if no rows changed.
				return true;
			}
		}

        // GetKhtPtypeImage: as IxreDex_12_0.69.cs
		/// <summary>
		/// 获取所有详细图片
		/// </summary>
		/// <param name="PtypeID">商品ID</param>
		public override string GetKhtPtypeImage(string PtypeID, string DBName)
		{
			using (var dbconn = EntConnectionFactory._instance(EntConnectKeys.Ent, DBName))
			{
				object objParam = new { PtypeId = PtypeID };
				string sql = @"Select [PictureUrl] From [KHT_PtypeX] Where [PTypeID]=@PtypeId Order By [PictureType] Asc";
				DataTable dt = dbconn.Query(sql, objParam);
				return dt.ToJson();
			}
		}

        // GetKhtPtypeUnit: as IxreDex_12_0.69.cs
		/// <summary>
		/// 获取商品单位
		/// </summary>
		/// <param name="PtypeID">商品ID</param>
		/// <param name="DBName">数据库DBName库名</param>
		public override DataTable GetKhtPtypeUnit(string PtypeID, string DBName)
		{
			using (var dbconn = EntConnectionFactory._instance(EntConnectKeys.Ent, DBName))
			{
				var objParam = new
				{
					PtypeId = PtypeID
				};
				string sql = @"Select Top 100 UnitID, UnitName,Counts [Num],PriceDef From PtypeUnit Where PTypeID=@PtypeId and PTypeID <> 'kkk'";
				return dbconn.Query(sql, objParam);
			}
		}

        // JudgeHaveSameBtypeName: as DBUtility.WEBEditionName.WebEditionQueryProvider.cs
        /// <summary>
        /// 判斷是否有重复的用户名称
        /// </summary>
        /// <param name="SysID">客户sysid</param>
        /// <param name="BtypeName">用户名</param>
        /// <param name="DBName">dbname</param>
        /// <returns></returns>
        public override int JudgeHaveSameBtypeName(string SysID, string BtypeName, string DBName)
        {
            DbContext db = DBHelper.DBOper(DBHelperBase.GetConnectionObject(), DBName);
            try
            {
                var khdsysid = new { khdsysid = SysID, BtypeName = BtypeName };
                if (string.IsNullOrEmpty(BtypeName))
                {
                    // With no name given, this returns the customer's btypeid without checking for
                    // a duplicate name. A missing row gives the default 0.
                    var sqlNotWhere = string.Format(@"select btypeid from khd where sysid=:khdsysid");
                    return db.ExecuteSingle<int>(0, sqlNotWhere, khdsysid, null, null, CommandType.Text);
                }

                // This is a substring match, so "Li" also matches "Lisa". When several match, the
                // highest btypeid wins.
                var sql = string.Format(@"select top 1 btypeid from khd where sysid=:khdsysid and btypeid in(
                    select btypeid from  cbtype where 1=1 
                    and Name like '%'+:BtypeName+'%' 
                    ) order by btypeid desc");
                return db.ExecuteSingle<int>(0, sql, khdsysid, null, null, CommandType.Text);

            }
            finally
            {
                if (db != null) { db.Close(); db = null; }
            }
        }
    }
}
