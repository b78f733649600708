using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Model;
using Model.JsonClass;
using RALMEVEL.HashObject;
using UserMgtClassModel = Model.UserMgtClassModel;
using OrderClassModel = Model.OrderClassModel;
using GetAPARStrModel = Model.GetAPARStrModel;

namespace DBUtility.PhoneInterface {
    /// <summary>
    /// Abstract contract for the mobile-app data layer. Each backend edition supplies a subclass
    /// that implements every member, so adding an abstract member here forces every subclass to
    /// implement it before the code will build. Most queries take the target database name, either
    /// as a DbName argument or inside the request model, so one instance can serve several account
    /// databases.
    /// </summary>
    public abstract partial class BasePhoneInterface {
        /// <summary>
        /// Earth radius in the units used by distance calculations. It is private and static, so
        /// subclasses cannot read or assign it, and one value is shared across the whole process.
        /// </summary>
        private static double EARTH_RADIUS;//地球半径

        /// <summary>
        /// 特价客户-根据往来单位查询往来单位品牌应收应付汇总报表
        /// </summary>
        /// <param name="uPback"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeBrandYSTotal(BTypeBrandYSTotal uPback);
        /// <summary>
        /// 库存查询报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="LoginID"></param>
        /// <param name="CargoID"></param>
        /// <returns></returns>
        public abstract DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID);
        /// <summary>
        ///     移动APP用
        /// </summary>
        /// <param name="BillTypeID"></param>
        /// <param name="BillID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetBillInfo(string BillTypeID, string BillID, string DBName);

        /// <summary>
        /// 获取任务派工单提醒的消息接收人
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetSendMessageEtypeInfo(DispatchUserGetBillObject model);

        /// <summary>
        /// 任务派工单编号
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetSendMessageDispatchInfo(DispatchUserGetBillObject model);

        /// <summary>
        ///     特价客户-根据往来单位查询品牌应收应付汇总表（含历史数据）
        /// </summary>
        /// <param name="uPback"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeBrandYSArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal,
            ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize,
            int pageIndex);

        /// <summary>
        /// 特价客户-根据往来单位查询品牌应收应付汇总报表（含历史数据）
        /// </summary>
        /// <param name="uPback"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeBrandYSArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal,
            ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize,
            int pageIndex);

        /// <summary>
        /// 特价客户-根据往来单位查询品牌应收应付汇总明细报表（含历史数据）
        /// </summary>
        /// <param name="uPback"></param>
        /// <param name="beforeTotal"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeBrandYSArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal,
            ref int count, int pageSize, int pageIndex);

        /// <summary>
        /// 特价客户-根据往来单位查询品牌应收应付汇总表（含历史数据）
        /// </summary>
        /// <param name="uPback"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeBrandArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal,
            ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex);

        /// <summary>
        /// 特价客户-根据往来单位查询品牌应收应付汇总报表（含历史数据）
        /// </summary>
        /// <param name="uPback"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeBrandArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal,
            ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex);

        /// <summary>
        /// 特价客户-根据往来单位查询品牌应收应付汇总明细报表（含历史数据）
        /// </summary>
        /// <param name="uPback"></param>
        /// <param name="beforeTotal"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeBrandArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count,
            int pageSize, int pageIndex);
        /// <summary>
        /// 获取往来单位信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="sqlstr"></param>
        /// <param name="SignType"></param>
        public abstract DataSet GetBtypeLastUserSign(string DbName, string sqlstr, string SignType);
        /// <summary>
        /// 判断订单是否已经生成其他单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtype"></param>
        /// <param name="vchcode"></param>
        public abstract bool ifoverExists(string DbName, string billtype, string vchcode);

        /// <summary>
        /// 自动推单引用，判断销售单是否已经生成
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtype"></param>
        /// <param name="vchcode"></param>
        public abstract bool ifusedExists(string DbName, string billtype, string vchcode);

        /// <summary>
        /// 自动推单引用，判断销售订单是否已经中止
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtype"></param>
        /// <param name="vchcode"></param>
        public abstract bool ifztExists(string DbName, string billtype, string vchcode);

        /// <summary>
        /// Dashboard 查询今日销售金额
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="nowdate"></param>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public abstract DataTable GetTodaySaleInfo(GetSaleTopDataListRootObject model);

        /// <summary>
        /// 添加商品方法
        /// </summary>
        /// <returns></returns>
        public abstract List<object> InsertPtype(PTypeRootObject UPback);

        /// <summary>
        /// 修改商品方法
        /// </summary>
        /// <returns></returns>
        public abstract string UpdatePTypeInfo(PTypeRootObject UPback);

        /// <summary>
        /// 保存新单时校验商品是否被删除
        /// </summary>
        /// <returns></returns>
        public abstract string CheckCommodity(PTypeRootObject UPback);

        /// <summary>
        /// 查询今日成本报表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetCostReport(GetCostReportRootObject UPback);

        /// <summary>
        /// 今日数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="sqlstr_"></param>
        /// <returns></returns>
        public abstract DataTable TodayDataa(TodayDataaRootObject UPback);

        /// <summary>
        /// 添加往来单位
        /// </summary>
        /// <param name="model"></param>
        /// <param name="DbName"></param>
        /// <param name="etypeid"></param>
        /// <returns></returns>
        public abstract List<object> AddBtype(AddNewBtypeRootObject model, string UpdateReason, string Distance,
            string DataType);

        /// <summary>
        /// 轨迹查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeid"></param>
        /// <param name="PTypeid"></param>
        /// <param name="JobNumber"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="LoginId"></param>
        /// <returns></returns>
        public abstract DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber,
            string BeginDate, string EndDate, string LoginId);

        /// <summary>
        /// 库存查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public abstract DataTable GetStockGoodsNumber(string DbName, string KTypeID, string PTypeID);

        /// <summary>
        /// 获取箱单商品信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetSerialBill(GetSerialBillRootObject UPback);

        ///  <summary>
        /// 实时库存查询
        ///  </summary>
        ///  <param name="DbName"></param>
        ///  <param name="STypeID_"></param>
        ///  /// <param name="KtypeId"></param>
        ///  <returns></returns>
        public abstract DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId);

        /// <summary>
        /// 实时轨迹查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetSerialTrackOnLine(GetSerialTrackOnLineRootObject model);

        /// <summary>
        /// 获取部门信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetDepartmentCYList(string DbName, string strWhere);

        /// <summary>
        ///  获取仓库信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetSTypeCYList(string DbName, string strWhere);

        /// <summary>
        /// 获取会员卡信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere);

        /// <summary>
        /// 获取库存量信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetGoodsstocksCYList(string DbName, string strWhere);

        /// <summary>
        /// 获取线形图信息
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="DbName"></param>
        /// <param name="NotZero">非零库存程序新增的判断</param>
        /// <returns></returns>
        public abstract DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_,
            string STypeID_, int j, string UserId, string DbName, int NotZero, ref int count, int pageSize,
            int pageIndex, ref string SumQty, ref string SumTotal);

        /// <summary>
        /// 根据商品、类别查询库存量的信息
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetPTypeStockQty(GetPTypeStockQtyObject back);

        /// <summary>
        /// 库存信息
        /// </summary>
        /// <param name="UPback"></param>
        /// <returns></returns>
        public abstract DataTable GetXNStockAreaReport(GetPTypeStockQtyObject back);

        /// <summary>
        /// 库存状况信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetXNStockReport(GetXNStockReportRootObject Model,
            ref string SumQty, ref string SumTotal);

        /// <summary>
        /// 应收款明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetReceivableList(GetReceivableListReportRootObject model, ref decimal beforedata);

        /// <summary>
        /// 应付款明细
        /// </summary>
        /// <param name="model"></param>
        /// <param name="beforedata"></param>
        /// <returns></returns>
        public abstract DataTable GetPayableList(GetReceivableListReportRootObject model, ref decimal beforedata);

        /// <summary>
        /// 讯易版本查询往来单位信息
        /// </summary>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <returns></returns>
        public abstract DataTable GetXuyifang(string ename, string edate, string DbName);

        /// <summary>
        /// 讯易版本查询往来单位信息维访
        /// </summary>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <returns></returns>
        public abstract DataTable GetWeifang(string ename, string edate, string DbName);

        /// <summary>
        /// 客户应收付款表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeAPTotalReport(GetBTypeAPTotalReportRootObject model);

        /// <summary>
        /// 往来单位应收付款线性报表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeAPTotalLinerReport(GetBTypeAPTotalLinearReportRootObject model);

        /// <summary>
        /// 审核
        /// </summary>
        /// <returns></returns>
        public abstract bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat,
            string AudExplain, string BillIndexType, string strReturnBillCode, GetReviewRootObject model);

        /// <summary>
        /// 单据审批判断单据是否已经被审批
        /// </summary>
        /// <returns></returns>
        public abstract DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId,
            string BillIndexType);

        /// <summary>
        /// 未审批单据列表
        /// </summary>
        /// <returns></returns>
        public virtual DataTable IsNoApproved(GetApprovedRootObject model) => NoApprovedBills(model);

        /// <summary>
        /// 获取当前登录人员待审批单据数量
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetAuditBillQty(GetAuditBillQty model);

        /// <summary>
        /// 判断单据是否已被审批
        /// </summary>
        /// <returns></returns>
        public abstract bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId,
            string BillType, string AudExplain);

        /// <summary>
        /// 获取单据的时间或者单据的制单人
        /// </summary>
        /// <param name="UPback"></param>
        /// <returns></returns>
        public abstract DataTable GetBillDateorPerson(GetBillDateorPersonRootObject UPback);

        /// <summary>
        /// 销售进货统计
        /// </summary>
        /// <param name="stypeid"></param>
        /// <param name="KTypeID"></param>
        /// <param name="pahtmap"></param>
        public abstract DataTable GetSaleTotalReport(GetStockARTotalReport model);

        /// <summary>
        /// 销售进货统计
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetStockARTotalReport(string DbName, string stypeid,
            string KTypeID_, string Loginid);

        /// <summary>
        /// 单据图片查看接口附件-查看附件列表
        /// </summary>
        /// <param name="ImageType"></param>
        /// <param name="RelationID"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract DataTable GetBillLookFujin(string DbName, string BillNumberID);

        /// <summary>
        ///     采购商品统计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public abstract DataTable GetProcurementGoodsStat(GetProcurementGoodsStatObject back);

        /// <summary>
        ///     采购供应商统计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public abstract DataTable GetProcurementSupplierStat(GetProcurementSupplierStatObject back);

        /// <summary>
        ///     采购品品类统计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public abstract DataTable GetProcurementDetailStat(GetProcurementDetailObject back);

        /// <summary>
        /// 获取月份期初开始时间
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract string GetTimes(string DbName);

        /// <summary>
        /// 获取期初开单日期
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetGoodsNumber(GetGoodsNumberRootObject back);

        /// <summary>
        /// 微信登录信息获取
        /// </summary>
        /// <param name="Dbname"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public abstract DataTable WeChatLoginGetInfo(PubInterModel model);

        /// <summary>
        /// 获取会员卡信息
        /// </summary>
        /// <param name="VipCardCode"></param>
        /// <param name="VipCardName"></param>
        /// <param name="VipCardPhone"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="CardType"></param>
        /// <param name="CardZT"></param>
        /// <param name="DataNumber"></param>
        /// <param name="pageIndex"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public abstract DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName,
            string VipCardPhone, string BeginDate, string EndDate,
            string STypeID_, string CardType, string CardZT, ref int count, int pageSize, int pageIndex);

        /// <summary>
        /// 会员卡充值
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="CardNO"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="PayAtypeID_"></param>
        /// <param name="PayMoney"></param>
        /// <param name="Preferential"></param>
        /// <param name="Comment"></param>
        /// <param name="LoginID"></param>
        /// <param name="BillCode"></param>
        /// <returns></returns>
        public abstract string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_,
            string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode);

        /// <summary>
        /// 查询会员卡充值信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="VipCardID"></param>
        /// <param name="LoginId"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public abstract DataTable GetVipCardRecharge(string DbName,
            string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize,
            int pageIndex);

        /// <summary>
        /// 查询会员卡消费信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="VipCardID"></param>
        /// <param name="LoginId"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public abstract DataTable GetVipCardConsumption(string DbName,
            string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize,
            int pageIndex);

        /// <summary>
        /// 实时商品价格模块
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetPriceTrackOnLine(GetPriceTrackOnLineRootObject Model);

        /// <summary>
        /// 图片浏览
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="imagetype"></param>
        /// <param name="userid"></param>
        /// <param name="loginid"></param>
        /// <param name="btypeid"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public abstract DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype,
            string userid, string loginid, string btypeid, string sortid, ref int count, int pageSize,
            int pageIndex);

        /// <summary>
        /// 会员卡开卡功能
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="back"></param>
        /// <returns></returns>
        public abstract string InsertVipCard(string DbName, InsertVip back);

        /// <summary>
        /// 员工销售回款明细表
        /// </summary>
        /// <param name="escrm"></param>
        /// <param name="SumSaleTotal"></param>
        /// <param name="SumCollectionTotal"></param>
        /// <param name="SumARTotal"></param>
        /// <returns></returns>
        public abstract DataTable GetEmpSaleCollectionReport(EmpSaleCollectionReportModel escrm,
            ref string SumSaleTotal, ref string SumCollectionTotal, ref string SumARTotal);

        /// <summary>
        /// 手机发红冲单功能
        /// </summary>
        /// <param name="gbram"></param>
        /// <param name="Success"></param>
        /// <param name="MsgType"></param>
        /// <param name="Detail"></param>
        public abstract void GraspBillRedAccount(GraspBillRedAccountModel gbram, ref string Success, ref string MsgType,
            ref string Detail);

        /// <summary>
        /// 修改往来单位
        /// </summary>
        /// <param name="cus"></param>
        /// <returns></returns>
        public abstract bool UpdateOldBtype(BelratorUpdateCustomerObject cus);

        /// <summary>
        ///修改业务员定位地址
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BtypeID"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="Address"></param>
        public abstract void SelectBtypeAddress(string DbName, string BtypeID, string Longitude, string Latitude,
            string Address);

        /// <summary>
        /// APP端查询历史全部拜访信息
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="LoginID">当前登录人名</param>
        /// <param name="BeginDate">拜访的开始时间</param>
        /// <param name="EndDate">拜访的结束时间</param>
        /// <param name="BTypeID">往来单位</param>
        /// <param name="CountNub">查询的总条数</param>
        /// <param name="NoVistState">未拜访状态</param>
        /// <param name="dtcount">返回记录的条数</param>
        /// <returns></returns>
        public abstract DataTable GetAllBaifangData(string DbName, string LoginID, string BeginDate, string EndDate,
            string BTypeID, string CountNub, string NoVistState, ref DataTable dtcount);

        /// <summary>
        /// 查询客户信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public abstract DataTable GetBaiFangCusinfo(string DbName, string Btypeid);

        /// <summary>
        /// 查询销售信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public abstract DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate);

        /// <summary>
        ///     微搜索条件拜访往来单位列表
        /// </summary>
        ///  <param name="DbName"></param>
        ///  <param name="LoginID"></param>
        ///  <param name="ConditionType"></param>
        ///  <param name="Condition"></param>
        ///  <param name="CountNub"></param>
        ///  <param name="PageSize"></param>
        /// <returns></returns>
        public abstract DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType,
            string Condition, int CountNub, int PageSize);

        /// <summary>
        ///     APP根据单位ID修改单位信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract bool UpdateBtype(UpdateBTypeRootObject model);

        /// <summary>
        ///     微查询往来单位备注信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BTypeID"></param>
        /// <param name="NoteType"></param>
        /// <returns></returns>
        public abstract DataTable LookBTypeNote(LookBTypeNoteRootObject Model);

        /// <summary>
        /// 员工考勤管理报表
        /// </summary>
        /// <param name="EmpId">员工Id</param>
        /// <param name="BtypeId">往来单位</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="DbName">数据库名称</param>
        /// <param name="loginid">登陆名</param>
        /// <param name="dtcount">条数</param>
        /// <returns></returns>
        public abstract DataTable GetBusinessTripData(string DbName, string BeginTime, string EndTime, string EtypeId,
            string BtypeId, string loginid, ref int count, int pageSize, int pageIndex);

        /// <summary>
        /// APP端获取商品图片 库存 促销政策 相关单据 相关单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="PTypeID"></param>
        /// <param name="pTypeImageRootListObject"></param>
        /// <returns></returns>
        public abstract DataSet GetPTypeOnlineColligateData(GetPTypeImageRootListObject model);

        /// <summary>
        /// APP端获取文档管理
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ClassID"></param>
        /// <param name="Condition"></param>
        /// <param name="CountNub"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public abstract DataTable GetDocuments(string DbName, string ClassID, string Condition, string CountNub);

        /// <summary>
        /// 获取单据附件列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="LoginID"></param>
        /// <param name="BillID"></param>
        /// <param name="BillType"></param>
        /// <param name="BillTypeID"></param>
        /// <returns></returns>
        public abstract DataTable GetBillFileList(string DbName, string IsBusiness, string LoginID,
            string BillID, string BillType, string BillTypeID);

        /// <summary>
        /// 获取单据附件列表（手机）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="LoginID"></param>
        /// <param name="BillTypeID"></param>
        /// <returns></returns>
        public abstract DataTable GetGraspBillFile(string DbName, string IsBusiness, string LoginID, string BillID,
            string BillType, string BillTypeID, string FileID);

        /// <summary>
        /// 销售商品明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <param name="PTypeID"></param>
        /// <param name="Ktypeid"></param>
        /// <param name="LongCompany"></param>
        /// <param name="comparePriceID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public abstract DataTable GetDaySaleList(GetDaySalePTypeList model);

        /// <summary>
        /// 销售往来单位明细表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetDaySaleBTypeList(GetDaySaleBTypeList back);

        /// <summary>
        /// 销售员工明细表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetDaySaleUserData(GetDaySaleBTypeList back);

        /// <summary>
        /// 结算明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeId">往来单位</param>
        /// <param name="EtypeId">员工</param>
        /// <param name="DTypeID">部门</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns></returns>
        public abstract DataTable GetCollectionTotalSumReport(GetCollectionTotalSumReportObj back);

        /// <summary>
        /// 结算明细表(明细)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeId"></param>
        /// <param name="EtypeId"></param>
        /// <param name="DTypeID"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public abstract DataSet GetCollectionTotalDetailReport(GetCollectionTotalSumReportObj back);

        /// <summary>
        /// 结算查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeId"></param>
        /// <param name="EtypeId"></param>
        /// <param name="DTypeID"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public abstract DataSet GetATypeGatherListReport(GetCollectionTotalSumReportObj back);

        /// <summary>
        /// 往来单位销售日报表
        /// </summary>
        /// <param name="DbName">连接的数据库名称</param>
        /// <param name="bTypeID">往来单位</param>
        /// <param name="eTypeID">业务人员</param>
        /// <param name="beginTime">开始日期</param>
        /// <param name="endTime">结束日期</param>
        /// <returns></returns>
        public abstract DataTable GetBTypeDaySaleSumReport(GetBTypeDaySaleModel Model);

        /// <summary>
        /// 往来单位销售日报表(明细)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="bTypeID"></param>
        /// <param name="eTypeID"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeDaySaleDetailReport(GetBTypeDaySaleModel Model);

        /// <summary>
        ///     查询商品信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetPtypeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex);

        /// <summary>
        ///     仓库信息
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetStockList(PBSGetObject Model, ref int count, int pageSize, int pageIndex);

        /// <summary>
        ///     往来单位信息
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="sysdb"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetCustomerList(PBSGetObject Model, ref int count, int pageSize, int pageIndex);

        /// <summary>
        ///     职员信息
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetEmployeeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex);

        /// <summary>
        ///     部门信息
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetDepartmentList(PBSGetObject Model, ref int count, int pageSize, int pageIndex);

        /// <summary>
        ///     获取仓价
        /// </summary>
        /// <param name="UPback"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetSTypeList(PBSGetObject UPback, ref int count, int pageSize, int pageIndex);

        /// <summary>
        ///     往来单位基本信息
        /// </summary>
        /// <param name="BTypeID"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="Login"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeDetailInfo(GetBTypeDetailInfoObject Model);

        /// <summary>
        ///     查询商品信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataSet GetPtypeInfo(GetPTypeDetailInfoObject model);

        /// <summary>
        ///     商品基础信息
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetPTypeInfoList(GetPTypeInfoListObject Model, ref int count, int pageSize, int pageIndex);

        /// <summary>
        ///     商品条码基础信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="PTypeID"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeUnitList(string DbName, string LoginID, string PTypeID);

        /// <summary>
        /// 架构移动端获取报表推送数据
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="Date"></param>
        /// <returns></returns>
        public abstract ReportFrmPushData GetReportFormPush(string dbName, string LoginID, string Date);

        /// <summary>
        ///     任务派工单提交审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Billtype"></param>
        /// <returns></returns>
        public abstract bool IsAudit(string DbName, string Billtype);

        /// <summary>
        ///     任务派工单更新附件图片
        /// </summary>
        /// <param name="model"></param>
        /// <param name="DisImgeList"></param>
        /// <returns></returns>
        public abstract bool SetDispatchAssignmentFJImg(DispatchBill model, List<ImageLists> DisImgeList);

        /// <summary>
        ///     PDA订单补货 订单列表
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        public abstract DataTable GetOrderCallListData(OrderCallList json, int pageSize, int pageIndex);

        /// <summary>
        ///     PDA订单补货单表体列表
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public abstract DataTable GetOrderCallBodyList(GetOrderCallBodyList json);

        /// <summary>
        ///     客户权限往来单位查询往来单位期初金额表
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="loginID"></param>
        /// <param name="sTypeID_"></param>
        /// <param name="bTypeID_"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeARAPTotalBalance(string dbName, string loginID, string sTypeID_,
            string bTypeID_);

        /// <summary>
        ///     APP客户端盘点单列表
        /// </summary>
        /// <param name="mode">盘点单列表参数</param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetCheckFillBillList(GetCheckFillBillListObject mode, int pageSize, int pageIndex);

        /// <summary>
        ///     盘点单表体信息
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public abstract DataTable GetCheckFillBillDetail(GetCheckFillBillDetailObject mode);

        /// <summary>
        ///     根据品牌查询往来单位
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public abstract DataTable GetCheckPhoneBType(GetCheckPhoneBTypeObject back);

        /// <summary>
        ///     库存状况表1
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetStockCargoAreaReport(GetStockCargoAreaReportObject back, int pageSize, int pageIndex,
            ref string SumQty, ref string SumTotal);

        /// <summary>
        ///     库存状况表3和商品目录能查看的仓位
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetCargoPTypeReport(GetCargoPTypeReportObject back, int pageSize, int pageIndex,
            ref string SumQty, ref string SumTotal);

        /// <summary>
        ///     库存预警查询报表
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetInventoryWarnReport(GetInventoryWarnReportObject back, int pageSize, int pageIndex);

        /// <summary>
        ///     根据库存类型查询库存
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="PTypeID"></param>
        /// <param name="STypeID"></param>
        /// <param name="KWTypeID"></param>
        /// <param name="KWTypeIDOne"></param>
        /// <param name="KWTypeIDTwo"></param>
        /// <param name="KWTypeIDThree"></param>
        /// <param name="KWTypeIDFour"></param>
        /// <param name="KWTypeIDFive"></param>
        /// <param name="KWTypeIDSix"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetStockKWTypeAreaReport(GetStockKWTypeAreaReport back, int pageSize, int pageIndex,
            ref string SumQty, ref string SumTotal);

        /// <summary>
        ///     判断单据时间是否为结账月份
        /// </summary>
        /// <returns></returns>
        public abstract bool IsMonthProc(string DbName, Billndex Model, string EditionName);

        /// <summary>
        ///     判断该往来单位是否已经开账
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public abstract string IsOpeningAccounts(string DbName, string STypeID, string EditionName, string BillType,
            string BillID);

        /// <summary>
        ///     APP客户端单位预收预付列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BTypeID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BSType"></param>
        /// <param name="Type"></param>
        /// <param name="BillNumber"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeWaitBillGatherList(GetBTypeWaitBillGatherListModel model);

        /// <summary>
        /// 获取未收款单据信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetBillGatherData(GetBillGatherData model);

        /// <summary>
        ///     移动端查询老板一览表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetBossOneTable(string beginDate, string endDate, string STypeID,
            string OperatorID, string DBName);

        /// <summary>
        ///     移动端AppGetOrderReportOfBType
        /// </summary>
        /// <param name="model"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetOrderReportOfBType(GetOrderReportOfBTypeObject back, ref int pageSize, ref int pageIndex,
            ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal,
            ref string SumReachTotal, ref string SumUnTotal);

        /// <summary>
        ///     移动端AppGetOrderReportOfPType
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="SumOrderQty"></param>
        /// <param name="SumReachQty"></param>
        /// <param name="SumUnQty"></param>
        /// <param name="SumOrderTotal"></param>
        /// <param name="SumReachTotal"></param>
        /// <param name="SumUnTotal"></param>
        /// <returns></returns>
        public abstract DataTable GetOrderReportOfPType(GetOrderReportOfPTypeObject back, ref int pageSize, ref int pageIndex,
            ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal,
            ref string SumReachTotal, ref string SumUnTotal);

        /// <summary>
        ///     移动端AppGetOrderReportOfEType
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="SumOrderQty"></param>
        /// <param name="SumReachQty"></param>
        /// <param name="SumUnQty"></param>
        /// <param name="SumOrderTotal"></param>
        /// <param name="SumReachTotal"></param>
        /// <param name="SumUnTotal"></param>
        /// <returns></returns>
        public abstract DataTable GetOrderReportOfEType(GetOrderReportOfETypeObject back, ref int pageSize, ref int pageIndex,
            ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal,
            ref string SumReachTotal, ref string SumUnTotal);

        /// <summary>
        /// Returns the instant-summary dashboard figures as a name-to-value map rather than a
        /// table. Callers depend on the key names the implementation chooses, so renaming a key
        /// breaks readers of this map.
        /// </summary>
        public abstract Dictionary<string, object> GetStatsBoardOfInstantSumReports(
            GetStatsBoardOfInstantSumReportsObject model);

        /// <summary>
        ///     苹果统计看板采购统计（近12月）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="SumBuyTotal"></param>
        /// <param name="SumReduceTotal"></param>
        /// <param name="SumTotal"></param>
        /// <param name="BuyNumber"></param>
        /// <param name="ReduceNumber"></param>
        /// <returns></returns>
        public abstract DataTable GetStatsBoardOfBuyReport(GetStatsBoardOfBuyReportObject model, string BeginTime,
            string EndTime);

        /// <summary>
        /// 采购统计变化图
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> GetStatsBoardOfBuyTrendReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string Type);

        /// <summary>
        ///     苹果统计看板销售统计（近12月）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="SumSaleTotal"></param>
        /// <param name="SumReduceSaleTotal"></param>
        /// <param name="SumNetSales"></param>
        /// <param name="SaleNumber"></param>
        /// <param name="SaleReduceNumber"></param>
        /// <returns></returns>
        public abstract DataTable GetStatsBoardOfSaleReport(GetStatsBoardOfBuyReportObject model, string BeginTime,
            string EndTime);

        /// <summary>
        ///     苹果统计看板应收账款
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> GetStatsBoardOfARAPTotalReport(GetStatsBoardOfInstantSumReportsObject model);

        /// <summary>
        ///     苹果统计看板往来单位销售排行
        /// </summary>
        /// <param name="model"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public abstract DataTable GetStatsBoardOfBTypeSaleTopReport(GetStatsBoardOfInstantSumReportsObject model,
            string EndTime);

        /// <summary>
        ///     苹果统计看板商品销售排行
        /// </summary>
        /// <param name="model"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public abstract DataTable GetStatsBoardOfPTypeSaleTopReport(GetStatsBoardOfBuyReportObject model,
            string BeginTime, string EndTime);

        /// <summary>
        ///     苹果统计看板销售数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="LastBeginTime"></param>
        /// <param name="LastEndTime"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> GetStatsBoardOfSaleDataReport(GetStatsBoardOfBuyReportObject model,
            string BeginTime, string EndTime, string LastBeginTime, string LastEndTime);

        /// <summary>
        ///     苹果统计看板业务员拜访记录
        /// </summary>
        /// <param name="model"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public abstract DataTable GetStatsBoardOfETypeVistReport(GetStatsBoardOfETypeVistReportObject model,
            string BeginTime, string EndTime);

        /// <summary>
        ///     苹果统计看板员工销售统计TOP5
        /// </summary>
        /// <param name="model"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public abstract DataTable GetStatsBoardOfETypeSaleReport(GetStatsBoardOfBuyReportObject model,
            string BeginTime, string EndTime);

        /// <summary>
        /// 客户权限-更新往来单位资料价格分类信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="connectstr"></param>
        /// <param name="typeid"></param>
        /// <param name="EditionName"></param>
        /// <param name="xiwamaxnumber"></param>
        /// <param name="TN"></param>
        /// <returns></returns>
        public abstract bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName,
            string connectstr, string typeid, string EditionName,
            string xiwamaxnumber, ArrayList TN);

        /// <summary>
        ///     客户权限-品牌信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetBrandInfoCYList(string DbName, string strWhere);

        /// <summary>
        /// 客户权限-商品信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeCYList(string DbName, string strWhere);

        /// <summary>
        /// 客户权限-仓库仓位信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract DataTable GetKWTypeCYList(string DbName, string strWhere);

        /// <summary>
        ///     客户权限-商品仓位信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeKWTypeCYList(string DbName, string strWhere);

        /// <summary>
        ///     客户权限-商品默认仓位信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeDefaultStockCargoCYList(string DbName, string strWhere);

        /// <summary>
        ///     客户权限-商品单位信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeUnitCYList(string DbName, string strWhere);

        /// <summary>
        /// 客户权限-商品密码信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeBarCodeCYList(string DbName, string strWhere);

        /// <summary>
        ///    客户权限-往来单位信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeCYList(string DbName, string strWhere);

        /// <summary>
        /// <param name="SomeBTypeIdByBrandName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract DataTable GetBType_Credit(string DbName, string strWhere);

        /// <summary>
        ///     客户权限-仓库信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetStockCYList(string DbName, string strWhere);

        /// <summary>
        /// 客户权限-仓位信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetCargoInfoCYList(string DbName, string strWhere);

        /// <summary>
        ///     客户权限-职员信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetEmployeeCYList(string DbName, string strWhere);

        /// <summary>
        ///     客户权限-收支类信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetATypeCYList(string DbName, string strWhere);

        /// <summary>
        ///     客户权限-费用信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetFeiYongCYList(string DbName, string strWhere);

        /// <summary>
        ///     客户权限-单据类型信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetIncomeCYList(string DbName, string strWhere);

        /// <summary>
        /// 获取当前单据应收应付合计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <param name="BillType"></param>
        /// <returns></returns>
        public abstract object GetARAPTotal(string DBName, string BillNumberID, string BillType);

        /// <summary>
        /// 获取云打印单据应收应付合计
        /// </summary>
        /// <param name="subModel"></param>
        /// <returns></returns>
        public abstract object GetCloudARAPTotal(BillSubmitGraspCloudPrintModel.Root subModel);

        /// <summary>
        /// 人员签到考勤
        /// </summary>
        /// <param name="model"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public abstract DataTable GetUserSignDataUserList(GetUserSignDataUserListObject model);

        /// <summary>
        /// 查询个人考勤报表1
        /// </summary>
        /// <param name="model"></param>
        /// <param name="SignCounts"></param>
        /// <returns></returns>
        public abstract DataTable GetOneUserSignData(GetOneUserSignDataObject model, ref string SignCounts);


        /// <summary>
        /// 客户gps一览
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetAllCustomerGps(PubInterModel model);

        /// <summary>
        /// 单据统计查询单据名称
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public abstract DataTable GetBillReportOfBillList(GetBillReportOfBillListObject model);

        /// <summary>
        ///  采购销售看板 销售进度统计
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetDispatchReport(GetDispatchBillListModel model, Dictionary<string, object> list);

        /// <summary>
        ///     单据统计查询单据表头
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public abstract DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject model);

        /// <summary>
        ///     单据统计查询单据表体
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="loginId"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public abstract DataTable GetBillReportOfBillBody(GetBillReportOfBillBodyObject model);

        /// <summary>
        /// 单据扫描条码获取单据
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetBillListByQCode(GetBillListByQCodeModel Model);

        /// <summary>
        /// 生产管理查询拨料单列表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetManufactureBillQueryOfBillList(GetManufactureBillQueryOfBillList Model);

        /// <summary>
        /// 生产管理查询拨料单表头数据
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetManufactureBillQueryOfBillHead(GetManufactureBillQueryOfBillHead Model);

        /// <summary>
        /// 生产管理查询拨料单表体数据
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetManufactureBillQueryOfBillBody(GetManufactureBillQueryOfBillBody Model);

        /// <summary>
        /// 生产管理提交拨料单
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable SubmitPickBillData(SubmitPickBillData Model);

        /// <summary>
        /// 生产管理提交完工入库单
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable SubmitCompletionBillData(SubmitCompletionBillData Model);

        /// <summary>
        ///     库存状况表1
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetStockReport(GetStockReportRootObject model, ref string ReferencePriceType,
            ref string ReferencePriceName);

        /// <summary>
        ///     库存状况表2
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetStockAreaReport(GetStockAreaReportRootObject model, ref string SumAuxUnitQty);

        /// <summary>
        ///     库存状况表3
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetStockDetailReport(GetStockDetailReportRootObject model, ref string BeforeData);

        /// <summary>
        ///     资金统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public abstract DataTable GetATypeTotalReport(GetATypeTotalReportRootObject model);

        /// <summary>
        /// 资金统计明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="ATypeID"></param>
        /// <returns></returns>
        public abstract DataTable GetATypeTotalDetailList(GetATypeTotalDetailReportRootObject model);

        /// <summary>
        /// 货品统计表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeSaleReport(GetPTypeSaleReportRootObject model);

        /// <summary>
        /// 业务统计表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetEmployeeSaleReport(GetEmployeeSaleReportRootObject model);

        /// <summary>
        /// 往来单位统计
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeSaleReport(GetPTypeSaleReportRootObject model);

        /// <summary>
        /// 部门统计
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetDTypeSaleReport(GetPTypeSaleReportRootObject model);

        /// <summary>
        /// （出入库）购销明细
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public abstract DataTable GetSaleDetailReport(GetSaleDetailReportRootObject m);

        /// <summary>
        /// 任务计划单数据统计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BTypeID"></param>
        /// <param name="ETypeID"></param>
        /// <param name="DTypeID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="Reason"></param>
        /// <param name="MakingID"></param>
        /// <returns></returns>
        public abstract DataTable GetTaskScheduleReport(GetTaskScheduleReportObject back, string begindate, string enddate);

        /// <summary>
        /// 流失客户报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="NoSaleDay"></param>
        /// <param name="BTypeID"></param>
        /// <param name="ETypeID"></param>
        /// <param name="DTypeID"></param>
        /// <returns></returns>
        public abstract DataTable LossCustomerReport(LossCustomerReportObject model);

        /// <summary>
        /// 往来单位收付款明细统计查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID"></param>
        /// <param name="ytype"></param>
        /// <param name="ATypeID"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeAPARTotal(GetBTypeAPARTotalObject model, string SumTotal);

        /// <summary>
        /// 历史商品收发统计汇总表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public abstract DataTable GetSaleSummarylxReport(GetPTypeHistorySaleReportObject model, ref List<string> list);

        /// <summary>
        /// 历史商品收发统计明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public abstract DataTable GetSaleDetaillxReport(GetPTypeHistorySaleReportObject model, ref List<string> list);


        /// <summary>
        ///     根据文件上传返回的自定义Serial序列号获取商品信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable BillHeadGetPTypeBySerial(BillHeadGetPTypeBySerialRootObject model);

        /// <summary>
        /// 扫码接口
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BillID"></param>
        /// <param name="BillType"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="SerialList"></param>
        /// <returns></returns>
        public abstract DataTable BillBodyPTypeCheckSerial(BillBodyPTypeCheckSerialObject back);

        /// <summary>
        /// 根据单据表体商品信息获取箱单中商品信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="SerialList"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable BillBodyGetPTypeSerial(BillBodyGetPTypeSerialObject model);

        /// <summary>
        /// 苹果连锁统计 商品库存量信息
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeStockCargoQty(GetPTypeStockCargoQtyObject model);

        /// <summary>
        /// 查询单品核单有库存的仓位类型统计表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetStockHasQtyCargoList(GetStockHasQtyCargoList model);


        /// <summary>
        /// 苹果统计看板往来单位经营情况(包含开账数据以及单据收付款数据)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BTypeID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> GetBTypeBusinessReport(GetBTypeBusinessReportObject model);

        /// <summary>
        /// 往来单位最近30天经营
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeBusinessThirtyDayReport(GetBTypeBusinessReportObject model);

        /// <summary>
        /// 工作台往来单位综合数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BTypeID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> GetWorkBenchBTypeColligateData(
            GetWorkBenchBTypeColligateDataObject model);

        /// <summary>
        /// 借货往来单位商品统计数据
        /// </summary>
        /// <param name="DbName">DBname</param>
        /// <param name="BTypeID">往来单位ID</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns></returns>
        public abstract Dictionary<string, object> GetBTypeLendPTypeReport(GetBTypeLendPTypeReportObject model);

        /// <summary>
        /// 获取派送单表头数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetSaleBillDispatchData(GetSaleBillDispatchData model);

        /// <summary>
        /// 更新派送单状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract void UpdateBIllDispatchState(GetDispatchBillListModel model);

        /// <summary>
        /// 获取会员卡类型
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable GetVipCardTypeList(GetGetVipCardTypeListObject model);

        /// <summary>
        /// 小票打印成功  插入往来单位备注数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract bool SubmitGraspBillPrintSuccess(SubmitGraspBillPrintSuccess model);

        /// <summary>
        /// 返回图片链接地址 文件上传
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract HashObject GetSignDetailBySignID(GetSignDetailBySignID model);

        /// <summary>
        /// 平台管理报表看板列表字段内容
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable GetUserPlatformReportFieldData(GetUserPlatformReportFieldDataObject Model);

        /// <summary>
        /// 移动端登陆
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public abstract bool IsLoginUser(RootObject mode);

        /// <summary>
        /// Customer-portal product category list for the left-hand menu, built from the request
        /// model.
        /// </summary>
        public abstract DataTable KHTGetPTypeClassLeftList(GetPTypeClassLeftModel model);
        /// <summary>
        /// Customer-portal product category list for the top bar. It is kept separate from the
        /// left-hand list so the two can be filtered differently.
        /// </summary>
        public abstract DataTable KHTGetPTypeClassTopList(GetPTypeClassTopModel model);
        /// <summary>
        /// Returns one page of products in a category. RowCount is passed by reference so the
        /// implementation can report the total row count to the caller for paging.
        /// </summary>
        public abstract DataTable KHTGetPTypeListByClass(GetPTypeListByClassModel model, ref int RowCount);
        /// <summary>
        /// 派工单推送-只有在开单权限里 数量大于0 而且不是直接结单情况下 才会推送消息
        /// </summary>
        /// <param name="model"></param>
        public abstract void SendMessageRalmevelOpenBillAssign(SendMessageOpenBill model);
        /// <summary>
        /// Returns dispatch-order bills with their status, filtered by the request model.
        /// </summary>
        public abstract DataTable GetDispatchBillStatusList(GetDispatchBillStatusListModel model);
        /// <summary>
        /// Works on the collection (payment) rows of an existing bill identified by BillID and
        /// BillType under the given edition. The integer result's meaning is set by each
        /// implementation, so callers must follow the implementing subclass.
        /// </summary>
        public abstract int GetOriginBillCollectionData(string DbName, string EditionName, string BillID, string BillType, List<BillGathering> BillGatheringList);


        #region//看看狗


        /// <summary>
        /// 看看狗-根据往来单位NumberID获取开单系统配置
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable KHTGraspConfig(UserMgtClassModel.KHTGetSysConfigModel Model,ref string ResCode, ref string ResMessage);

        /// <summary>
        /// 看看狗-移动端登陆  
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public abstract DataTable KHTLoginGetInfo(UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 登录后重新拿往来单位集合给前端
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public abstract IList<UserMgtClassModel.BTypeArray> BindGraspContactUnit(UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗-生产需求分析
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetOrderOfBillBody(OrderClassModel.KHTGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗-生产需求分析
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetOrderProductionBillList(OrderClassModel.KHTGetOrderProductionBillListModel Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗-获取生产需求数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> KHTGetOrderProductionData(OrderClassModel.KHTGetOrderProductionDataModel Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗-APP端生成订单单据
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract bool KHTSubmitBill(KHTSubmitBillReqData Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗-获取购物车商品数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetShoppingCartPTypeData(KHTGetShoppingCartPTypeDataReqData Model, ref string ResCode, ref string ResMessage);



        /// <summary>
        /// 看看狗-查询往来应收应付列表报表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetAPARCheckReport(GetAPARStrModel.KHTGetAPARCheckReport Model, ref string ResCode, ref string ResMessage,ref string BeforeApArTotal,ref string SumApArTotal);
        /// <summary>
        /// 看看狗获取商品单据表头信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> KHTGetAPARCheckBillHeadOfPTypeBill(GetAPARStrModel.KHTGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗获取商品单据表体信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetAPARCheckBillBodyOfPTypeBill(GetAPARStrModel.KHTGetAPARCheckBillBodyOfPTypeBill Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗-收支单表头数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> KHTGetAPARCheckBillDataOfATypeBill(GetAPARStrModel.KHTGetAPARCheckBillDataOfATypeBill Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗-单据中图片、文字和表格框选信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public abstract DataTable KHTPTypeSerialTrace(GetAPARStrModel.KHTPTypeSerialTrace Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 根据商品编号获取商品详细信息
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract Dictionary<string, object> KHTGetPTypeDetailInfoByID(KHTGetPTypeDetailInfoByIDModel Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 根据商品编号获取条码信息
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetPTypeBarCodeList(KHTGetPTypeBarCodeList Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 根据筛选条件获取商品列表
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetPTypeListBySearch(KHTGetPTypeListBySearchDataReqData Model, ref string ResCode, ref string ResMessage);
        /// <summary>
        /// 看看狗-获取品牌或品类列表
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetBrandInfoList(KHTGetBrandOrLableInfoListModel Model,ref string ResCode, ref string ResMessage);
        /// <summary>
        /// //看看狗-获取我的收藏商品列表
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public abstract DataTable KHTGetUserPTypeFavorite(KHTGetUserPTypeFavoriteModel Model,ref string ResCode, ref string ResMessage);

        /// <summary>
        /// 获取任务派工单处理进度
        /// </summary>
        /// <returns></returns>
        public abstract DataTable[] GetDispatchPercentageByEmployee(GetDispatchPercentageByEmployee model);
        /// <summary>
        /// 获取任务派工单单据状态列表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model);
        #endregion

        /// <summary>
        /// 获取派工单退货统计报表
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        public abstract HashObject GetDispatchGiveBackGoodsReport(GetDispatchGiveBackGoodsReportModel Model, ref DataTable dt1, ref DataTable dt2);

    }
}
