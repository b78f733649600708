/*
 * Forms a thin business layer over bill headers. One DBUtility.PhoneInterface.Belrator_BillIndex
 * instance, created with each object, receives the calls. Every method except ToDataTable forwards
 * its arguments unchanged and returns the data layer's result as is. There is no try/catch, so
 * data-layer exceptions reach the caller. No data object is chosen by edition here; the edition
 * name is just another argument handed down, as in Add, IsMonthProc, IsOpeningAccounts and
 * Insert_BillIndex.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using RALMEVEL.HashObject;
using Model.JsonClass;

namespace BLL.Interface
{
    /// <summary>
    /// Belrator_BillIndex
    /// </summary>
    public partial class Belrator_BillIndex : BaseInterfaceBLL
    {
        
        /// <summary>
        /// Created per business-layer instance and never replaced, so all methods of one object
        /// share the same data-layer object.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_BillIndex dal = new DBUtility.PhoneInterface.Belrator_BillIndex();
        public Belrator_BillIndex()
        { }



        #region 上传验收单--------------------------------------
        /// <summary>
        /// 上传验收单专用方法
        /// </summary>
        public int UpdateBill(string DbName, string Billnumberid, byte[] imageBytes, string file)
        {
            // The image bytes and the file value go to the data layer together, and the int result
            // is returned without interpretation.
            return dal.BillUpdate(DbName, Billnumberid, imageBytes, file);
        }


        /// <summary>
        /// 获取客户卡片数据
        /// </summary>
        public DataTable GetBtypecard(string DbName, string btypeid)
        {
            // The data layer returns the card's records as a table.
            return dal.Btypecard(DbName, btypeid);
        }
        #endregion 上传验收单--------------------------------------

        #region 获取订单状态--------------------

        /// <summary>
        /// Returns the data layer's state text for one bill number; no mapping is done here.
        /// </summary>
        public string GetBillState(string DbName, string BillNumberID)
        {
            return dal.GetBillState(DbName, BillNumberID);
        }
        #endregion 获取订单状态 --------------------

        #region 指定客户使用完成----------------
        /// <summary>
        /// Reports whether a card exists for the customer id. BtypecardDelete does not call it, so
        /// checking first is left to the caller.
        /// </summary>
        public bool Btypecardexists(string DbName, string Btypeid)
        {
            return dal.Btypecardexists(DbName, Btypeid);
        }


        public bool BtypecardDelete(string DbName, string Btypeid)
        {
            return dal.BtypecardDelete(DbName,Btypeid);
        }
        #endregion 指定客户使用完成 ---------------


        #region 约期金额订单----------------
        /// <summary>
        /// 约期汇款金额入库
        /// </summary>
        public bool AgreementPriceBill(RootObject back)
        {
            // The whole RootObject is handed down, and AgreementPriceBillDelete takes the same
            // type.
            return dal.AgreementPriceBill(back);
        }


        /// <summary>
        /// 约期汇款金额删除
        /// </summary>
        public bool AgreementPriceBillDelete(RootObject back)
        {
            return dal.AgreementPriceBillDelete(back);
        }
        #endregion 约期金额订单------------------

        #region 保存订单----------------------------------------------
        /// <summary>
        /// 检查单据是否重复
        /// 用于判断订单重复
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public bool Exists(string DbName, string BillNumberID)
        {
            // Returns a bool, while IsExistsBillNumberID below returns the data layer's string for
            // a bill number.
            return dal.Exists(DbName, BillNumberID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public  int Add(string DbName, Billndex model, string EditionName)
        {
            // EditionName is passed as an argument rather than used to select a data object.
            return dal.Add(DbName, model, EditionName);
        }

        /// <summary>
        /// 是否存在单据单号
        /// </summary>
        public string IsExistsBillNumberID(string DbName, string BillNumberID)
        {
            return dal.IsExistsBillNumberID(DbName, BillNumberID);
        }

        /// <summary>
        /// 检查改订单是否会关闭月账
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Model"></param>
        /// <returns></returns>
        public bool IsMonthProc(string DbName, Billndex Model, string EditionName)
        {
            return dal.IsMonthProc(DbName, Model, EditionName);
        }

        /// <summary>
        /// 检查当前订单能否会开帐的功能
        /// 用于限制业务员在过了可录单时间范围后不能录入上个月单据
        /// </summary>
        public string IsOpeningAccounts(string DbName, string STypeID, string EditionName, string BillType, string BillID)
        {
            // The string result is returned unchanged; the values it can take are decided in the
            // data layer.
            return dal.IsOpeningAccounts(DbName, STypeID, EditionName, BillType, BillID);
        }


        /// <summary>
        /// 保存订单
        /// </summary>
        public int Insert_BillIndex(string DbName, string LoginID, Billndex model, List<BillPayList> ListBillPay, List<BillMulBrandList> ListBillMulBrand, List<BillGatherDataList> ListBillGatherData, List<BillList> modelList, List<DispatchGiveBackBillList> ListDispatchGiveBackData, string EditionName)
        {
            // The header and all detail lists travel in one call, so this layer adds no ordering
            // between header and lines.
            return dal.Insert_BillIndex(DbName, LoginID, model, ListBillPay, ListBillMulBrand, ListBillGatherData, modelList, ListDispatchGiveBackData, EditionName);
        }

        /// <summary>
        /// 录入配送单
        /// </summary>
        public int Insert_DispatchBillIndex(DispatchBill model)
        {
            // DispatchBill is passed alone, with no separate database name as the other writes
            // here take.
            return dal.Insert_DispatchBillIndex(model);
        }

        #endregion 保存订单--------------------------------------

        #region 通用方法--------------------
        /// <summary>
        /// 对象转Datatable
        /// </summary>
        public DataTable ToDataTable(IList list)
        {
            // Each item's public properties become the columns (read through its JSON).
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(Newtonsoft.Json.JsonConvert.SerializeObject(list ?? new ArrayList()));
        }
        #endregion 通用方法------------------

        #region 删除订单----------------------------------------------
        /// <summary>
        /// 订单删除
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {
            // The bool result from the data layer is returned unchanged.
            return dal.Delete(DbName, BillNumberID);
        }
        #endregion 删除订单------------------------------------

        #region 订单补单------------------------------------------------

        /// <summary>
        /// 订单補單時查詢系統中客戶的類型
        /// </summary>
        /// <returns></returns>
        public string GetDtypeId(string DbName, string typeid)
        {
            // Returns the data layer's type text for typeid in DbName unchanged.
            return dal.GetDtypeId(DbName, typeid);
        }

        #endregion 订单补单--------------------------------------------
    }
}
