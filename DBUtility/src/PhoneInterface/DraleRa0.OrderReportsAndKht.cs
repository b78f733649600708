/*
 * Overrides BasePhoneInterface queries for DraleRa0. Most return a fixed result (an empty
 * DataTable or dictionary, false, or true) without reading their arguments or assigning any ref
 * output. Three methods read the database named by the model's DBName. KHTGetPTypeClassLeftList
 * and KHTGetPTypeClassTopList build T-SQL text by string formatting and run it through
 * DataFactory.Create().GetDB(...).Query. In both, an empty ReachRate selects the plain catalogue
 * query, and a non-empty one selects a query tied to t_promotionActsRule rows active now or to the
 * reverse t_TypeGroup lookup. KHTGraspConfig instead opens a DbContext from myDB.CreateTransaction
 * and reads one t_User column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model;
using Newtonsoft.Json;
using Model.JsonClass;
using System.Collections.Concurrent;
using Model.UserMgtClassModel;
using Model.OrderClassModel;
using GetAPARStrModel = Model.GetAPARStrModel;
using ICSharpCode.SharpZipLib;

namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0 : BasePhoneInterface
    {

        /// <summary>
        /// 订单统计，按商品
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataTable GetOrderReportOfPType(GetOrderReportOfPTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            // Returns an empty table with no columns; pageSize, pageIndex and every Sum string
            // keep whatever values the caller passed in.
            return new DataTable();
        }
        /// <summary>
        /// 订单统计，按员工
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataTable GetOrderReportOfEType(GetOrderReportOfETypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            // As with the product report, the result has no columns and no rows, and the ref
            // paging and total arguments come back unchanged.
            return new DataTable();
        }
        /// <summary>
        /// 资金流失预警
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable LossCustomerReport(LossCustomerReportObject model)
        {
            return new DataTable();
        }
        /// <summary>
        /// 根据客户获取应收应付统计数据
        /// </summary>
        /// <param name="m"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public override DataTable GetBTypeAPARTotal(GetBTypeAPARTotalObject m, string SumTotal)
        {
            return new DataTable();
        }
        /// <summary>
        /// 获取单据串号
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable BillBodyGetPTypeSerial(BillBodyGetPTypeSerialObject model)
        {
            return new DataTable();
        }

        /// <summary>
        /// 其他项目个性化设置
        /// </summary>
        /// <returns></returns>
        public override object GetARAPTotal(string DBName, string BillNumberID, string BillType)
        {
            // Returns a boxed false whatever the database name, bill number or bill type.
            return false;
        }

        /// <summary>
        /// 获取应收应付
        /// </summary>
        /// <param name="subModel"></param>
        /// <returns></returns>
        public override object GetCloudARAPTotal(BillSubmitGraspCloudPrintModel.Root subModel)
        {
            // The result is a boxed false for any submitted model.
            return false;
        }

        /// <summary>
        /// 获取销售派单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetSaleBillDispatchData(GetSaleBillDispatchData model)
        {
            return new DataTable();
        }

        /// <summary>
        /// 判断是否属于祖护价用户
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public override bool IsLoginUser(RootObject mode)
        {
            // Returns true for every input, including a null mode, because mode is never read.
            return true;
        }

        /// <summary>
        /// 商品一级类别列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable KHTGetPTypeClassLeftList(GetPTypeClassLeftModel model)
        {
            // ExtField collects extra constant columns, each written with a leading comma, so that
            // it can be spliced straight after the ResCode column in the final select.
            string ExtField = "";
            // Both branches below overwrite this with Success, so the Fail value never reaches the
            // query.
            int ResCode = (int)ResultCode.Fail;
            if (PF.IsEmptyString(model.PTypeState))
                model.PTypeState = "All";
            string TSql = "";
            if (PF.IsEquals(model.PTypeState, "All"))
            {

                // With no ReachRate, the count covers t_Type rows whose PTypeID matches no row in
                // t_PType. The left join leaves B.PTypeID null for exactly those rows.
                if (PF.IsEmptyString(model.ReachRate))//首页过来的传空
                {
                    string CountSql = @"Select count(*) as NoneCounts from t_Type A  (NOLOCK)
left join (select PTypeID from t_PType (NOLOCK) group by PTypeID)B
on A.PTypeID=B.PTypeID where B.PTypeID is null ";
                    // The unboxing cast expects GetSingle to hand back an int, which SQL Server's
                    // COUNT(*) produces.
                    int NoneCounts = (int)DataFactory.Create().GetDB(model.DBName).GetSingle(CountSql);
                    // The count becomes a constant column on every result row. For example, a
                    // count of 3 adds ", NoneCounts = '3'", which T-SQL reads as a column named
                    // NoneCounts holding the text 3.
                    ExtField = ExtField + ", NoneCounts = '" + NoneCounts.ToString() + "'";
                }
                else
                {
                    // With ReachRate set, the count covers t_Type rows whose PTypeID is absent
                    // from the t_promotionActsRule rows that have ActsState = 1 and a date range
                    // containing the current time.
                    string CountSql = @"Select count(*) as NoneCounts from t_Type A  (NOLOCK)
left join (select PTypeID from t_promotionActsRule where CURRENT_TIMESTAMP between beginProceDate and EndProceDate and ActsState  = 1 group by PTypeID)B
on A.PTypeID=B.PTypeID where B.PTypeID is null ";
                    int NoneCounts = (int)DataFactory.Create().GetDB(model.DBName).GetSingle(CountSql);
                    ExtField = ExtField + ", NoneCounts = '" + NoneCounts.ToString() + "'";
                }
                ResCode = (int)ResultCode.Success;
            }
            else
            {
                // For any state other than "All", no count is run and the state itself is echoed
                // back as a PTypeState column. Single quotes are doubled so the value stays inside
                // the SQL literal.
                ExtField = ExtField + ", PTypeState = '" + model.PTypeState.Replace("'", "''") + "'";
                ResCode = (int)ResultCode.Success;
            }
            TSql = "";
            // The ReachRate check here is independent of the state branch above. A non-"All" state
            // still uses the same two queries and differs only in the extra column.
            if (PF.IsEmptyString(model.ReachRate))
            {
                // {0} receives ExtField and {1} the ResCode integer, quoted as text. Types are
                // kept only when TypeState = 1 and IsHidden = 0, and t_TypeGroup.GroupField is
                // exposed as FatherClass. The left join to t_PType keeps types with no products,
                // and COUNT(m.PTypeID) ignores their null IDs, so such a type appears with PCounts
                // 0.
                TSql = string.Format(@"Select '{1}' as ResCode{0}, m.TypeID,m.TypeName,m.FatherClass,m.IsDelete,m.ClassSort,m.IsParent,m.IconCls,m.TypeCode,COUNT (m.PTypeID) PCounts from (
Select A.TypeID,A.TypeName,B.GroupField as FatherClass,A.IsDelete,A.ClassSort,A.IsParent,A.IconCls,A.TypeCode, C.PTypeID from t_Type A with(nolock)
left join t_TypeGroup B with(nolock) on A.FatherClass=B.ID
left join t_PType C with(nolock) on A.TypeID=C.TypeID
where A.TypeState = 1 AND A.IsHidden = 0
)m
where m.TypeID is not null
GROUP BY m.TypeID,m.TypeName,m.FatherClass,m.IsDelete,m.ClassSort,m.IsParent,m.IconCls,m.TypeCode", ExtField, (object)ResCode);
            }
            else
            {
                // The inner join to the active t_promotionActsRule product set drops every type
                // that has no product in it. PCounts then counts only those products, once per
                // matching t_PType row.
                TSql = string.Format(@"Select '{1}' as ResCode{0}, m.TypeID,m.TypeName,m.FatherClass,m.IsDelete,m.ClassSort,m.IsParent,m.IconCls,m.TypeCode,COUNT (m.PTypeID) PCounts from (
Select A.TypeID,A.TypeName,B.GroupField as FatherClass,A.IsDelete,A.ClassSort,A.IsParent,A.IconCls,A.TypeCode, C.PTypeID from t_Type A with(nolock)
left join t_TypeGroup B with(nolock) on A.FatherClass=B.ID
left join t_PType C with(nolock) on A.TypeID=C.TypeID
join (select PTypeID from t_promotionActsRule where CURRENT_TIMESTAMP between beginProceDate and EndProceDate and ActsState  = 1 group by PTypeID) D on D.PTypeID=C.PTypeID
where A.TypeState = 1 AND A.IsHidden = 0
)m
where m.TypeID is not null
GROUP BY m.TypeID,m.TypeName,m.FatherClass,m.IsDelete,m.ClassSort,m.IsParent,m.IconCls,m.TypeCode", ExtField, (object)ResCode);
            }
            // Only the first result table of the query is returned; the DataSet's other tables, if
            // any, are discarded.
            DataTable dt = DataFactory.Create().GetDB(model.DBName).Query(TSql).Tables[0];
            return dt;
        }
        /// <summary>
        /// 热销商品列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable KHTGetPTypeClassTopList(GetPTypeClassTopModel model)
        {
            // An empty TypeID skips the database entirely and returns this table with no columns.
            DataTable dt = new DataTable();
            if (PF.IsEmptyString(model.TypeID) == false)
            {
                string TypeIDList = "";
                string TSql = "";
                // Doubling single quotes keeps the caller's TypeID inside the quoted literal in
                // both lookups below.
                string TypeID = model.TypeID.Replace("'", "''");
                if (PF.IsEmptyString(model.ReachRate))//首页过来的传空
                {
                    // With no ReachRate, the lookup finds t_TypeGroup rows whose FatherClass
                    // equals the given id, takes their typeid and tags each with Ttype 1.
                    TypeIDList = "select 1 Ttype,typeid  from t_TypeGroup(nolock) where FatherClass='" + TypeID + "'";
                    // Joining t_Type on the looked-up ids returns those types' display fields plus
                    // the Ttype tag, skipping hidden types. Several t_TypeGroup rows naming the
                    // same id produce repeated result rows.
                    TSql = string.Format(@"select A.TypeID,A.TypeName,A.ClassSort,A.IconCls,A.TypeCode,B.Ttype from t_Type A (nolock) join ({0}) B on A.TypeID=B.typeid where A.IsHidden = 0", TypeIDList);
                }
                else
                {
                    // With ReachRate set, the direction is reversed: t_TypeGroup rows whose TypeID
                    // equals the given id supply their fatherClass as the id to fetch, tagged
                    // Ttype 2.
                    TypeIDList = "select 2 Ttype,fatherClass     typeid from t_TypeGroup(nolock) where TypeID='" + TypeID + "'";
                    TSql = string.Format(@"select A.TypeID,A.TypeName,A.ClassSort,A.IconCls,A.TypeCode,B.Ttype from t_Type A (nolock) join ({0}) B on A.TypeID=B.typeid where A.IsHidden = 0", TypeIDList);
                }
                // A TypeID with no matching t_TypeGroup rows yields an empty table that still
                // carries the selected columns, unlike the no-column table returned when TypeID is
                // empty.
                dt = DataFactory.Create().GetDB(model.DBName).Query(TSql).Tables[0];

            }
            return dt;
        }
        /// <summary>
        /// 订单表体
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable KHTGetOrderOfBillBody(KHTGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage)
        {
            // Returns an empty table, and ResCode and ResMessage keep the caller's values.
            return new DataTable();
        }
        /// <summary>
        /// 获取客户下的订单列表
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetOrderProductionBillList(KHTGetOrderProductionBillListModel Model, ref string ResCode, ref string ResMessage)
        {
            return new DataTable();
        }
        /// <summary>
        /// 订单状态
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override Dictionary<string, object> KHTGetOrderProductionData(KHTGetOrderProductionDataModel Model, ref string ResCode, ref string ResMessage)
        {
            // The returned dictionary is new and empty, and neither ref string is assigned.
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// 获取客户对账单
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <param name="BeforeApArTotal"></param>
        /// <param name="SumApArTotal"></param>
        /// <returns></returns>
        public override DataTable KHTGetAPARCheckReport(GetAPARStrModel.KHTGetAPARCheckReport Model, ref string ResCode, ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal)
        {
            // BeforeApArTotal and SumApArTotal are left as passed in, along with ResCode and
            // ResMessage.
            return new DataTable();
        }

        /// <summary>
        /// 获取客户单据单据
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override Dictionary<string, object> KHTGetAPARCheckBillHeadOfPTypeBill(GetAPARStrModel.KHTGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// 获取客户单据表体
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetAPARCheckBillBodyOfPTypeBill(GetAPARStrModel.KHTGetAPARCheckBillBodyOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            return new DataTable();
        }
        /// <summary>
        /// 对账单应收款
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override Dictionary<string, object> KHTGetAPARCheckBillDataOfATypeBill(GetAPARStrModel.KHTGetAPARCheckBillDataOfATypeBill Model, ref string ResCode, ref string ResMessage)
        {
            return new Dictionary<string, object>();
        }

        public override DataTable KHTPTypeSerialTrace(GetAPARStrModel.KHTPTypeSerialTrace Model, ref string ResCode, ref string ResMessage)
        {
            // An empty table comes back for any model, and the ref code and message are untouched.
            return new DataTable();
        }

        public override DataTable KHTGraspConfig(KHTGetSysConfigModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable dtRetn = new DataTable();
            string SqlText = "select WebMaster from t_User where UserID=@UserID";
            // The DbContext is disposed when the using block ends, after the table has already
            // been filled and kept in dtRetn.
            using (DbContext dbInstance = myDB.CreateTransaction(Model.DBName))
            {
                // CommandTimeout starts null and is passed by ref, so PF.DBCommandTimeoutPara
                // decides whether a timeout is applied; a null left in place is passed on as is.
                int? CommandTimeout = null; PF.DBCommandTimeoutPara(ref CommandTimeout);
                // The query reads only the WebMaster column from t_User. ResCode and ResMessage
                // are not assigned on any path.
                dtRetn = dbInstance.GetDataTable(PF.FormatSql(SqlText), null, null, CommandTimeout, CommandType.Text);
            }
            return dtRetn;
        }

        public override Dictionary<string, object> KHTGetPTypeDetailInfoByID(KHTGetPTypeDetailInfoByIDModel Model, ref string ResCode, ref string ResMessage)
        {
            // Returns an empty dictionary whatever the product id in the model.
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// 获取商品条码列表
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetPTypeBarCodeList(KHTGetPTypeBarCodeList Model, ref string ResCode, ref string ResMessage)
        {
            // The barcode list is always an empty table with no columns.
            return new DataTable();
        }
        /// <summary>
        /// 通过条件获取商品列表
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetPTypeListBySearch(KHTGetPTypeListBySearchDataReqData Model, ref string ResCode, ref string ResMessage)
        {
            // Search conditions in the model are not read; the result is an empty table.
            return new DataTable();
        }
        /// <summary>
        /// 获取商品品牌列表
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetBrandInfoList(KHTGetBrandOrLableInfoListModel Model, ref string ResCode, ref string ResMessage)
        {
            // The table is created empty and returned as is, so callers receive no columns and no
            // rows.
            DataTable dt = new DataTable();
            return dt;
        }
        /// <summary>
        /// 客户通过姓名或则手机号获取数据
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetUserPTypeFavorite(KHTGetUserPTypeFavoriteModel Model, ref string ResCode, ref string ResMessage)
        {
            // Returns an empty table regardless of the name or phone details in the model.
            return new DataTable();
        }
    }

}
