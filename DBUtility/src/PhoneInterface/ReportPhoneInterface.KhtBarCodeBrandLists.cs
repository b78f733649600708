/*
 * Answers phone-client lookups. It searches products by barcode or name, returning one fixed
 * placeholder row ahead of the matching product-type rows, and attaches a nested table to each
 * real row. It also lists non-deleted rows from a product view, returns filtered contact units as
 * BTypeArray objects, runs a login stored procedure by store, and runs a paged dispatch report
 * built from resource fragments. Most queries open a DbContext with the caller's user code and
 * dispose it once the query returns. Only the brand and contact-unit lookups catch errors; they
 * log them and return an empty result, while the other methods let exceptions reach the caller.
 */
using Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Text;
using UserMgtClassModel = Model.UserMgtClassModel;
using Model.JsonClass;
using Newtonsoft.Json.Linq;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 通过条码获取产品
        /// </summary>
        /// <param name="Model">通过条码获取产品参数实体</param>
        /// <param name="ResCode">执行信息代码：0000正常，0099失败 </param>
        /// <param name="ResMessage">执行信息</param>
        /// <returns></returns>
        public override DataTable KHTGetPTypeBarCodeList(Model.KHTGetPTypeBarCodeList Model, ref string ResCode, ref string ResMessage)
        {
            // With no Input, sWhere stays empty, so the "where 1=1" clause keeps every row the
            // joins produce.
            string sWhere = "";
            DataTable dt = new DataTable();

            // Input is matched as a substring of either the name or the barcode, and it is bound
            // as the @Input parameter.
            if (!string.IsNullOrEmpty(Model.Input))
            {
                sWhere = sWhere + " and (p.PName like '%'+@Input+'%' or p.PBarCode like '%'+@Input+'%') ";
            }

            // UNION ALL puts a fixed row first, with PTypeID '-1' and PID and Input both echoing
            // @PID, so the result always has at least one row. The PTypeWeight subqueries pw and
            // pp filter on PBarCode=@Input, so weight, spec and count-type data join only on an
            // exact barcode match, even in a name search. Stock prefers the summed
            // ProductInventory rows whose Description equals the spec name and falls back to
            // pt.TotalRepertory. IsAllowEditPrice is '1' only when the EnumValue list holds that
            // price option. string.Format puts sWhere in place of {1}.
            string sql=string.Format(@"select   '-1' as PTypeID,@PID as PID,@PID as Input,'' BrandName,
	                        '' PTypeString,'' as TotalRepertory,'' GroupBuyPrice,'' PPrice,
	                        N'零售价' PLPriceTitle,'0' PLPriceValue,0 OPriceValue,'' OPrice,'0' PriceValue,'' Price,'0' CountTypeValue,N'非计重产品' CountTypeTitle,N'短称重' as CountType,N'无' as PSpecValueName,'1' IsAllowEditPrice,N'数量' CountUnit ,'0' as Income,'0' as IncomeValue
	                        union all
	                        select isnull(pt.id,'-1') as PTypeID,p.PID,p.PBarCode as Input,isnull(b.BrandName,'') BrandName,
	                        case pw.UnitCount when null then isnull(pt.TypeName,'') 
	                        when 0 then isnull(pt.TypeName,'')
	                        when 1 then case am.PDA_ID when 448 then isnull(pt.TypeName,'')   else isnull(pt.TypeName,'') + ' 数量：' +convert(varchar,isnull(pw.UnitCount,1)) end
	                        else isnull(pt.TypeName,'') + ' 数量：' +convert(varchar,isnull(pw.UnitCount,0)) end as PTypeString,
	                        dbo.FormatNumeric(isnull(PI2.Quantity-PI2.OrderQuantity,pt.TotalRepertory),*SysSetting.PriceDecimalDigits*) as TotalRepertory,dbo.FormatNumeric(isnull(pt.GroupBuyPrice,0),*SysSetting.PriceDecimalDigits*) GroupBuyPrice,dbo.FormatNumeric(case pt.isplprice when 1 then isnull(pt.PLPrice,pt.price) else isnull(pt.Price,0) end ,*SysSetting.PriceDecimalDigits*) PPrice,
	                        case pt.isplprice when 1 then N'零售价' else N'批发价' end PLPriceTitle,case pt.isplprice when 1 then '1' else '0' end PLPriceValue,
	                        pt.OPrice as OPriceValue,dbo.FormatNumeric(pt.OPrice,*SysSetting.PriceDecimalDigits*) as OPrice,
	                        pt.Price as PriceValue,case pt.Price when 0 then '' else '' end +dbo.FormatNumeric(pt.Price,*SysSetting.PriceDecimalDigits*) as Price,
	                        isnull(pp.CountType,'0') as CountTypeValue,case isnull(pp.CountType,'0') when '0' then N'非计重产品' else N'短称重' end as CountTypeTitle,case pp.CountType when '1' then N'短称重' when '2' then N'长称重' else N'' end as CountType,isnull(pw.SpecValueName,N'无') as PSpecValueName,
	                        case when (select COUNT(*) from EnumValue where EnumID='ebe473cf-673a-48ef-aade-dc0d07c8cd31' and EnumValue='建议零售价（允许改价）')>0 then '1' else '0' end IsAllowEditPrice,
	                        case pt.IsPriceUnitID when '0' then isnull(pu.UnitName,N'数量') else isnull(pu2.UnitName,N'数量') end as CountUnit,dbo.FormatNumeric(isnull(PS.Income,0),4) as Income,isnull(PS.Income,0) as IncomeValue
	                          from product as p
	                          left join ParameterType pa on p.ParameterTypeID=pa.ParameterTypeID 
	                          LEFT JOIN ProductClass AS pc ON p.ProductClassID=pc.ID 
	                          left join(select PTypeID,SUM(case IsPackageSales when 1 then TypeRepertory*PTypeUnitValue/PTypeNum else TypeRepertory end ) as UnitCount,SpecValueName from PTypeWeight where IsDelete=0 and PBarCode=@Input group by PTypeID,SpecValueName) pw on p.PID=pw.PTypeID
	                          left join(select Sum(PI.Quantity-PI.OrderQuantity)Quantity,Description from ProductInventory As PI where PI.Description like '%批发价%'GROUP BY Description) as PI2 on PI2.Description=pw.SpecValueName
	                          left join ProductType as pt on (pt.pid = p.PID and pt.TypeName=pw.SpecValueName)   
	                          left join Unit as pu on pt.UnitID=pu.unitid
	                          left join Unit as pu2 on pt.IsPriceUnitID=pu2.UnitID
	                          left join Brand as b on b.BrandID=p.BrandID
	                          left join ProductSalesIncome as PS on PS.PTypeID=pt.ID
	                          left join AndroidMenu as am on am.PDA_ID=pc.AndroidMenuID
	                          left join(select case when isnull(PSpecValue,'')<>'' then 2 else 1 end as CountType,SpecValueName as SpecValueName2,PTypeID from PTypeWeight where IsDelete=0 and PBarCode=@Input) as pp on pp.PTypeID=pt.ID and pw.SpecValueName=pp.SpecValueName2
	                           where 1=1 {1}
	                           group by pt.id,p.PID,p.PBarCode,b.BrandName,pt.TypeName,pw.UnitCount,am.PDA_ID,PI2.Quantity,PI2.OrderQuantity,pt.TotalRepertory,pt.GroupBuyPrice,pt.PLPrice,pt.Price,pt.isplprice,pt.OPrice,pt.Price,pc.AndroidMenuID,pp.CountType,pw.SpecValueName,pu.UnitName,pu2.UnitName,pt.IsPriceUnitID,PS.Income,pt.ActualWeight", Model.PID, sWhere);

            using (DbContext db = DbContext.Create(DbConfig.Current, Model.UserCode))
            {
                // PID and Input reach the SQL as named parameters from the anonymous object, not
                // as spliced text.
                dt = db.ExecuteDataTable(sql, new { PID = Model.PID, Input = Model.Input }, null, null, CommandType.Text);
            }

            // A count above one means at least one real product row follows the placeholder at
            // index 0.
            if (dt.Rows.Count >1)
            {

                // The new column holds DataTable values. The placeholder row gets an empty table
                // so it never carries a DBNull there.
                if (!dt.Columns.Contains("AndroidMenuID"))
               {
                  DataColumn newColumnssex = dt.Columns.Add("AndroidMenuID", typeof(DataTable));
                  dt.Rows[0]["AndroidMenuID"] = new DataTable();

                }
                  
                // The loop starts at 1 to skip the placeholder. Each row runs its own query in a
                // fresh context, so the number of round trips grows with the row count.
                for (int i =1;i<dt.Rows.Count;i++)
                {
                    DataTable dt2 = new DataTable();

                    sql = string.Format(StringResources.GetString(6559527));
                    using (DbContext db = DbContext.Create(DbConfig.Current, Model.UserCode))
                    {
                        dt2 = db.ExecuteDataTable(sql, new { PID = Model.PID, PTypeID = dt.Rows[i]["PTypeID"].ToString() }, null, null, CommandType.Text);
                    }

                    // A row whose lookup returns nothing keeps DBNull in AndroidMenuID, not an
                    // empty table.
                    if (dt2.Rows.Count > 0)
                    {
                        dt.Rows[i]["AndroidMenuID"] = dt2;
                    }
                }
            }

            return dt;
        }

        /// <summary>
        ///获取品牌或标签
        /// </summary>
        /// <param name="Model">获取品牌或标签实体类</param>
        /// <param name="ResCode">执行信息代码：0000正常，0099失败 </param>
        /// <param name="ResMessage">执行信息</param>
        /// <returns></returns>
        public override DataTable KHTGetBrandInfoList(KHTGetBrandOrLableInfoListModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable dt = new DataTable();
            try
            {
                // Only IsDelete filters the view; Model supplies nothing but UserCode for the
                // connection.
                string sql = string.Format(@" select * from vi_ProductList p where p.IsDelete=0");

                using (DbContext db = DbContext.Create(DbConfig.Current, Model.UserCode))
                {
                    dt = db.ExecuteDataTable(sql, null, null, null, CommandType.Text);
                }
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so the caller gets the empty table, and
                // ResCode and ResMessage are left untouched.
                hashtableService.UpdataOperateState("ReportPhoneInterface.KHTGetBrandInfoList:", e.ToString());
            }
            return dt;
        }

        /// <summary>
        /// 获取联系单位列表
        /// </summary>
        /// <param name="Model">获取联系单位列表实体类</param>
        /// <param name="ResCode">执行信息代码：0000正常，0099失败 </param>
        /// <param name="ResMessage">执行信息</param>
        /// <returns></returns>
        public override IList<UserMgtClassModel.BTypeArray> BindGraspContactUnit(UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            IList<UserMgtClassModel.BTypeArray> list = new List<UserMgtClassModel.BTypeArray>();
            try
            {
                string sWhere = string.Empty;
                // Both filters are optional. With neither one set, every non-deleted BaseData row
                // is returned.
                if (!string.IsNullOrEmpty(Model.FieldID))
                {
                    sWhere = sWhere + " and FieldID=@FieldID";
                }
                // The N prefix keeps the wildcard literals Unicode, and Input stays a bound
                // parameter.
                if (!string.IsNullOrEmpty(Model.Input)) sWhere = sWhere + @" and BName like N'%'+@Input+'%' ";
                string sql = string.Format(@"select FieldID, BID, BName from BaseData where IsDelete=0 {0}", sWhere);

                // The context is disposed in the inner finally, so it is released even when the
                // query or the mapping throws before the outer catch logs.
                DbContext db = DbContext.Create(DbConfig.Current, Model.UserCode);
                try
                {
                    DataTable dt = db.ExecuteDataTable(sql, new { Input = Model.Input, FieldID = Model.FieldID }, null, null, CommandType.Text);

                    // The returned list replaces the empty one; on failure the empty list from the
                    // start is returned.
                    list = JsonHelper.DataTableConverterList<UserMgtClassModel.BTypeArray>(dt);
                }
                finally
                {
                    if (db != null) db.Dispose();
                }
            }
            catch (Exception e) { hashtableService.UpdataOperateState(Model.SysUsers, "ReportPhoneInterface.BindGraspContactUnit:", e.ToString()); }
            return list;
        }

        public override DataTable WeChatLoginGetInfo(PubInterModel model)
        {
            SqlParameter[] Params = new SqlParameter[1];
            // The StoreID value is bound under the single parameter name @modelStr that the
            // procedure receives.
            Params[0] = new SqlParameter("@modelStr", model.StoreID);
            SqlParameter[] params0 = Params;
            string sql = string.Format("usp_WeChatLogin");
            // Only the first result table is returned; if the procedure yields no result set,
            // Tables[0] throws.
            return DB.Create(DB.DataBaseObject, model.UserCode).ExecuteDataSet(sql, params0).Tables[0];
        }

        public override DataTable[] GetDispatchPercentageByEmployee(GetDispatchPercentageByEmployee model)
        {
            string sWhere = string.Empty;
            // This is the default main fragment, which replaces {0} in the final format; shops for
            // which IsShopDispatch is true get a different fragment.
            string mSql = StringResources.GetString(5425152);
            string areaIdList = string.Empty;
            string sPositionWhere = string.Empty;
            string sWhere2 = string.Format(StringResources.GetString(6577123));
            if (IsShopDispatch(model.UserCode, model.StoreID))
            {
                mSql = string.Format(StringResources.GetString(5426183));
            }
            // Both AreaPos and StorePositionPos must be set before any position filter is added,
            // and then one fragment goes into each of sWhere and sPositionWhere.
            if (!string.IsNullOrEmpty(model.AreaPos) && !string.IsNullOrEmpty(model.StorePositionPos))
            {
                sWhere = sWhere + string.Format(StringResources.GetString(5427727));
                sPositionWhere = sPositionWhere + string.Format(StringResources.GetString(5428039));
            }
            if (!string.IsNullOrEmpty(model.PasPluPidNameModel))
            {
                sWhere = sWhere + string.Format(StringResources.GetString(5428331));
            }
            if (!string.IsNullOrEmpty(model.AreaCode))
            {
                // One AreaCode value means no area filter. Three other values are mapped to fixed
                // replacement lists, and any other code is passed through unchanged as
                // AreaID_LIST.
                if (model.AreaCode != StringResources.GetString(22585))
                {
                    string areaCode = model.AreaCode;
                    if (areaCode == StringResources.GetString(22588))
                    {
                        areaIdList = StringResources.GetString(28622);
                    }
                    else if (areaCode == StringResources.GetString(114708))
                    {
                        areaIdList = StringResources.GetString(22585);
                    }
                    else if (areaCode == StringResources.GetString(114722))
                    {
                        areaIdList = StringResources.GetString(22588);
                    }
                    else
                    {
                        areaIdList = model.AreaCode;
                    }
                    sWhere = sWhere + string.Format(StringResources.GetString(5428394));
                }
            }

            DataTable[] dts = new DataTable[0];
            string sql = string.Empty;
            using (DbContext db = DbContext.Create(DbConfig.Current, model.UserCode))
            {
                // Format slots: {0} main fragment, {1} sWhere, {2} EmployeeID as text, {3}
                // sWhere2, {4} sPositionWhere.
                sql = string.Format(StringResources.GetString(6577869), mSql, sWhere, model.EmployeeID, sWhere2, sPositionWhere);
                // Num and pageIndex bound an inclusive row range. For example, PageNo 2 and
                // PageSize 20 give Num = 21 and pageIndex = 40, and PageNo 1 gives rows 1 to 20.
                dts = db.ExecuteDataTables(sql, new
                {
                    StoreID = model.StoreID,
                    AreaPos = model.AreaPos,
                    StorePositionPos = model.StorePositionPos,
                    PasPluPidNameModel = model.PasPluPidNameModel,
                    AreaID_LIST = areaIdList,
                    Num = (model.PageNo - 1) * model.PageSize + 1,
                    pageIndex = model.PageNo * model.PageSize
                }, null, null, CommandType.Text);
            }

            // Every result set of the batch comes back, one DataTable per set, in query order.
            return dts;
        }
    }
}
