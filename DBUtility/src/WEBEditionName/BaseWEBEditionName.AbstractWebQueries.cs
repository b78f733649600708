using System.Collections.Generic;
using System.Data;
using static Model.Web_Query;
using Model;
using System.Web;
using System.Web.Configuration;
using static Model.WltKhtModel;
using static Model.Belrator_Select_Model;
using Model.JsonClass;


namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 抽象类BaseBelrator：基础抽象类，定义一个派单的功能
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        #region 奖罚规则
        /// <summary>
        /// 获取数据列表
        /// </summary>
        public abstract DataTable GetPromoRule_List(string BillNumberID, string DBName);
        #endregion

        #region 获取存货信息
        /// <summary>
        /// 获取存货信息
        /// </summary>
        public abstract DataTable GetPromoRulePtype(string BillNumberID, string DBName);
        #endregion

        #region 获取客户信息
        /// <summary>
        /// 获取客户信息
        /// </summary>
        public abstract DataTable GetPromoRuleBtype(string BillNumberID, string DBName);
        #endregion

        #region 获取仓库信息
        /// <summary>
        /// 获取仓库信息
        /// </summary>
        public abstract DataTable GetPromoRuleStock(string BillNumberID, string DBName);
        #endregion

        #region 获取业务员信息
        /// <summary>
        /// 获取业务员信息
        /// </summary>
        public abstract DataTable GetPromoRuleEmployee(string BillNumberID, string DBName);
        #endregion


        /// <summary>
        /// Each Belrator selector lookup takes the whole BelratorSelector model and writes back
        /// through the ref count, so callers must pass an initialized int variable rather than a
        /// literal.
        /// </summary>
        public abstract DataTable GetBelratorEmployeeTable(BelratorSelector model, ref int count, string DBName);//获取业务员信息
        public abstract DataTable GetBelratorStockTable(BelratorSelector model, ref int count, string DBName);//获取仓库信息
        public abstract DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName);//获取客户档案信息
        public abstract DataTable GetBelratorPtypeTable(BelratorSelector model, ref int count, string DBName);//获取商品信息
        /// <summary>
        /// The four ByUserSelect lookups take a single id string plus DBName and do no paging,
        /// unlike the selector table lookups above.
        /// </summary>
        public virtual DataTable GetEmployeeByUserSelect(string etypeid, string DBName) => EditionGetEmployeeByUserSelect(etypeid, DBName);//业务员
        public virtual DataTable GetStockByUserSelect(string ktypeid, string DBName) => EditionGetStockByUserSelect(ktypeid, DBName);//仓库
        public virtual DataTable GetBTypeByUserSelect(string btypeid, string DBName) => EditionGetBTypeByUserSelect(btypeid, DBName);//客户
        public virtual DataTable GetPTypeByUserSelect(string ptypeid, string DBName) => EditionGetPTypeByUserSelect(ptypeid, DBName);//商品
        /// <summary>
        /// Returns bool rather than a row count, so callers can only tell success from failure, not
        /// how many rows were affected.
        /// </summary>
        public abstract bool ImportCMPeriodPromotionData(string staDate, string endDate, string btypeids, string LoginId, string DBName);//确定时间段促销表格信息
        /// <summary>
        /// Takes only DBName, so no paging or filter reaches this lookup.
        /// </summary>
        public abstract DataTable GetDepartmentSelect(string DBName);//部门

        #region 获取替客户拍微信图片zip压缩
        /// <summary>
        /// 获取替客户拍微信图片zip压缩
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public abstract DataTable GetImagesZipFromBtype(string @where, string DBName);
        #endregion

        #region 获取待明细列表
        /// <summary>
        ///  获取待明细列表
        /// </summary>
        /// <param name="wufb"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="count"></param>
        public abstract DataTable GetBelratorWorkBenchUnfinishedBody(WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName);
        #endregion

        #region 获取待审核列表
        /// <summary>
        ///  获取待审核列表
        /// </summary>
        /// <param name="wufi"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="count"></param>
        public abstract DataTable GetBelratorWorkBenchUnfinishedIndex(WorkBenchUnfinishedIndex wufi, ref int  count,int page, int pageSize, string DBName);
        #endregion

        #region 获取车辆装车单货物信息
        /// <summary>
        ///  获取车辆装车单货物信息
        /// </summary>
        /// <param name="billid"></param>
        public abstract DataTable GetBelratorCarLoadBillBody(string billid, string DBName);
        #endregion
        #region 获取车辆装车单货物明细打印数据
        /// <summary>
        ///  获取车辆装车单货物明细打印数据
        /// </summary>
        /// <param name="billid"></param>
        public abstract DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName);
        #endregion
        #region 获取车辆装车单首页
        /// <summary>
        ///  获取车辆装车单首页
        /// </summary>
        /// <param name="clbi"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="count"></param>
        public abstract DataTable GetBelratorCarLoadBillIndex(Query_CarLoadBillIndex clbi, int page, int pageSize, ref int count, string DBName);
        #endregion

        #region 获取派单列表
        /// <summary>
        /// 获取派单列表
        /// </summary>
        public abstract DataTable GetDlySaleAndBakDlyOrder(string billtype, string vchcode, string DBName, string dispatchBillType);
        #endregion

        #region 获取派单列表N
        /// <summary>
        /// 获取派单列表N
        /// </summary>
        public abstract DataTable GetDlySaleAndBakDlyOrderN(string @where, string DBName, string dispatchBillType);
        #endregion

        #region 获取仓库信息
        /// <summary>
        /// 获取仓库信息
        /// </summary>
        public abstract DataTable GetStockSelectN(string DBName, string stypeId);
        #endregion

		#region 获取仓库清单
        /// <summary>
        /// 获取仓库清单
        /// </summary>
        public abstract DataTable GetStockSelect(string STypeID, string DBName);
        #endregion


		#region 获取车发货业务数据
        /// <summary>
        /// 获取车发货业务数据
        /// </summary>
        public abstract DataTable GetCarLoadSourceBillLoading(Query_CarLoadSourceBillLoading csbl, int page, int pageSize, ref int count, string DBName, string dispatchBillType);
        #endregion


		#region 修改客户地址
        /// <summary>
        /// 修改客户地址
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public abstract int UpdateBtypeAddress(string address, string btypeid, string DBName);
        #endregion

		#region 获取树形
        /// <summary>
        /// 获取树形
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public abstract DataTable GetTree(string DBName, string TypeT, string id);
        #endregion


		#region 带地图统计驾驶舱详细
        /// <summary>
        /// 获取统计驾驶舱
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public abstract DataTable GetTodayBillTotalWithMap(string btypeid, string DBName);
        #endregion

        #region 今日提交统计里带地图
        /// <summary>
        /// 今日提交统计里带地图
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="DBName"></param>
        /// <param name="submitDate"></param>
        /// <returns></returns>
        public abstract DataTable GetTodayBillTotalWithMapSubmit(string btypeid, string DBName, string submitDate);
        #endregion

		#region 客户资料详情带地图
        /// <summary>
        /// 客户资料详情带地图
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public abstract DataTable GetCustomerInfoWithMap(string btypeid, string DBName);

        #endregion

		#region 获取奖罚规则存货信息
        /// <summary>
        /// 获取存货信息
        /// </summary>
        public abstract DataTable GetPromoPtype(string billnumberid, string DBName);
        #endregion

        #region 获取奖罚规则存货信息
        /// <summary>
        /// 获取奖罚规则存货信息
        /// </summary>
        public virtual DataTable GetPtypeByPtypeID(string PtypeID, string DBName) => EditionGetPtypeByPtypeID(PtypeID, DBName);
        #endregion

		/// <summary>
        /// 兑奖系统
        /// </summary>
        /// <param name="sgb"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetExchangePrizeReportSummary(Query_SaleGiftExchangeGiveBackReport sgb, string DBName);
        /// <summary>
        /// 兑奖系统
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetExchangePrizeReport(Query_SaleGiftExchangeGiveBackReport sgb, int pageSize, int page, ref int count, string DBName);

		#region 获取业务员清单
        /// <summary>
        /// 获取业务员清单
        /// </summary>
        public abstract DataTable GetEmployeeSelect(string DBName);
        #endregion
        #region 获取业务员清单N
        /// <summary>
        /// 获取业务员清单N
        /// </summary>
        public abstract DataTable GetEmployeeSelectN(string DBName);
        #endregion
        #region 获取客户清单
        /// <summary>
        /// 获取客户清单
        /// </summary>
        public abstract DataTable GetBtypeSelect(string DBName);
        #endregion
        #region 获取客户清单N
        /// <summary>
        /// 获取客户清单N
        /// </summary>
        public abstract DataTable GetBtypeSelectN(string DBName);
        #endregion
        #region 兑奖核销报表明细
        /// <summary>
        /// 兑奖核销报表明细
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetSaleGiftExchangeGiveBackReportDetails(Query_SaleGiftExchangeGiveBackReport qsg, string DBName);
        #endregion

		#region 兑奖核销报表
        /// <summary>
        /// 兑奖核销报表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetSaleGiftExchangeGiveBackReport(Query_SaleGiftExchangeGiveBackReport qsg, int pageSize, int page, ref int count, string DBName);
        #endregion

		#region 获取商品清单
        /// <summary>
        /// 获取商品清单
        /// </summary>
        public abstract DataTable GetPtypeSelect(string DBName);
        #endregion

		#region 根据奖罚类型获取信息(礼品类型选择按下去之后弹出来的信息窗)
        /// <summary>
        /// 根据奖罚类型获取信息(礼品类型选择按下去之后弹出来的信息窗)
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetBelrator_LotteryTicketType(int pageSize, int page, string ticketType, string DBName);
        #endregion

        #region 银行账户
        /// <summary>
        /// 银行账户
        /// </summary>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCollectionAccount(string TypeID, string DBName);

        /// <summary>
        /// Shares the TypeID plus DBName shape of GetCollectionAccount but sits inside the same
        /// region, so both belong to the bank account lookups.
        /// </summary>
        public abstract DataTable GetExpenseSubject(string TypeID, string DBName);
        #endregion

        #region 收付款单表身
        /// <summary>
        /// Parameter order here is DBName first, then BillId, which is the reverse of most members;
        /// positional callers must keep this order.
        /// </summary>
        public abstract DataTable GetBillBodyByBillId(string DBName, string BillId);
        #endregion 

        #region 获取仓库清单
        /// <summary>
        /// 获取仓库清单
        /// </summary>
        public abstract DataTable GetStypeSelect(string DBName);
        #endregion

        #region 获取人员

        /// <summary>
        /// DBName comes first and the query model last here, unlike most paged members where DBName
        /// is last; count is ref so the implementation can write a value back.
        /// </summary>
        public abstract DataTable GetTaskScheduleEmployeeTarget(string DBName, int page, int pageSize, ref int count, Query_TaskSchedule qt);//获取人员任务计划分配表

        /// <summary>
        /// DBName again precedes the STypeID filter, so positional arguments must follow this
        /// order.
        /// </summary>
        public abstract DataTable GetEmployeeCheckBoxGroup(string DBName, string STypeID);
        #endregion

        #region 获取图片上传的图片信息
        ///获取图片上传的图片信息
        public virtual DataTable GetUploadImages(Query_UploadImages qu, int page, int pageSize, ref int count, string DBName) => EditionGetUploadImages(qu, page, pageSize, ref count, DBName);
        #endregion

        #region 根据客户代码或名称获得客户信息
        ///根据客户代码或名称获得客户信息
        public abstract DataTable GetBtypeByCodeOrName(string name_code, string DBName);
        #endregion

        #region 获取当日新增客户数量
        ///获取当日新增客户数量
        public abstract int GetNewCustomerCount(string date, string DBName);
        #endregion

        #region 获取派单信息
        ///获取派单信息
        public virtual DataTable GetDispatchBill(int start, int length, ref int count, Query_DispathBillSet db, string DBName) => EditionGetDispatchBill(start, length, ref count, db, DBName);
        #endregion

        #region 跑一下完成率
        ///跑一下完成率
        public abstract DataTable GetDispatchRate(int start, int length, ref int count, Query_DispathBillSet db, string DBName);
        #endregion

        #region 调用派单程序
        ///调用派单程序
        public virtual string GetDispatchAutoContent(object data, string LoginId, string DBName, string EditionName) => EditionGetDispatchAutoContent(data, LoginId, DBName, EditionName);
        #endregion

        #region 获取客户清单(派单参数设置用)
        /// <summary>
        /// 获取客户清单(派单参数设置用)
        /// </summary>
        public virtual DataTable GetBtypeSelect(int page, int pagesize, ref int count, Query_Btype qb, string DBName) => EditionGetBtypeSelect(page, pagesize, ref count, qb, DBName);
        #endregion

        #region 获取业务员清单(派单参数设置用)
        /// <summary>
        /// 获取业务员清单(派单参数设置用)
        /// </summary>
        public virtual DataTable GetEtypeSelect(int page, int pagesize, ref int count, Query_Etype qe, string DBName) => EditionGetEtypeSelect(page, pagesize, ref count, qe, DBName);
        #endregion

        #region 获取仓库清单(派单参数设置用)
        /// <summary>
        /// 获取仓库清单(派单参数设置用)
        /// </summary>
        public virtual DataTable GetKtypeSelect(int page, int pagesize, ref int count, Query_Ktype qk, string DBName) => EditionGetKtypeSelect(page, pagesize, ref count, qk, DBName);
        #endregion

        #region 获取树形(派单参数设置用)
        /// <summary>
        /// 获取树形(派单参数设置用)
        /// </summary>
        public abstract DataTable GetTreeSelect(string DBName, string TypeT, string id);
        #endregion

        #region 获取派单审核列表
        ///获取派单审核列表
        public abstract DataTable GetBillCheckSourceList(int start,int length,ref int count,Query_BillCheck qbc,string DBName);
        #endregion

        #region 审核客户,只有客服角色的账户才能审核客户
        /// 审核客户
        public virtual string ToExamineCustomer(object cusinfo, string loginid, string DBName, string EditionName) => EditionToExamineCustomer(cusinfo, loginid, DBName, EditionName);
        #endregion

        #region 修改客户档案时判断手机号的唯一性
        /// 判断手机号的唯一性
        public abstract bool CheckMobileWhenUpdateBtype(string btypeid,string mobile,string DBName);
        #endregion

        #region 所有仓库(没有加限合条件)
        /// <summary>
        /// 所有仓库
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetStockAll(string DBName);
        #endregion

        #region 所有业务员(没有加限合条件)
        /// <summary>
        /// 所有业务员
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetEmployeeAll(string DBName);
        #endregion

        #region 获取费用单数据列表

        /// <summary>
        /// Every filter is a plain string, including the date bounds, so any date format handling
        /// is left to the implementation; page, pagesize and ref count follow the filters and
        /// DBName stays last.
        /// </summary>
        public abstract DataTable GetMoneyBillTableList(string beginbilldate, string endbilldate,
            string beginusedate, string endusedate, string loginid, string btypeid,
            string moneyname, string ExplainName, string billtypeid, string state, string atypeid,
            string accountid, int page, int pagesize, ref int count, string DBName);
        #endregion

        #region 根据业务员编号取ID(读取业务员信息)
        /// <summary>
        ///根据业务员编号取ID(读取业务员信息)
        /// </summary>
        /// <param name="usercode"></param>
        /// <returns></returns>
        public abstract string GetTypeIDByUserCode(string usercode, string DBName);
        #endregion

        #region Excel导入月度业务销售计划表
        /// <summary>
        /// Excel导入月度业务销售计划表
        /// </summary>
        /// <param name="plan"></param>
        /// <param name="dt"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int ExcelCallPlanning(DataTable plan, DataTable dt, string loginid, string EditionName, string DBName) => EditionExcelCallPlanning(plan, dt, loginid, EditionName, DBName);
        #endregion

        #region 根据业务员编号读取业务员的ID
        /// <summary>
        /// 根据业务员编号读取业务员的ID
        /// </summary>
        /// <returns></returns>
        public abstract int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName);
        #endregion

        #region 根据客户编号得到客户数量
        /// <summary>
        /// 根据客户编号得到客户数量
        /// </summary>
        /// <returns></returns>
        public abstract int GetNumByBUserCode(string busercode, string DBName);
        #endregion

        #region 获取核算统计报表
        /// <summary>
        /// 获取核算统计报表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetAccountList(string sql, string beginDate, string endDate, string DBName);
        #endregion

        #region 获取考勤核算列表
        /// <summary>
        /// 获取考勤核算列表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetAccountListData(string beginDate, string endDate, string userID, string ktypeID, ref DataTable dtSum, ref int total, int page, int pageSize, string DBName);
        #endregion

        #region 获取位置核查统计报表
        /// <summary>
        /// 获取位置核查统计报表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetCheckTableList(string sql, string DBName);
        #endregion

        #region 获取打卡核查列表
        /// <summary>
        /// 获取打卡核查列表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetCheckTableListData(string Date, string userID, string ktypeID, string DBName);
        #endregion

        #region 核心获取图片地址
        /// <summary>
        /// 核心获取图片地址
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetPhotosList(string numcount, string ptypeid, string DBName);
        #endregion

		#region 获取商品图片
        //获取商品图片
        public abstract DataTable GetPhotosWallList(string ptypeid, string DBName);
        #endregion

        #region 获取产品宣传图
        /// <summary>
        /// 获取产品宣传图
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName);
        #endregion

        #region 获取包装单位
        ///<summary>
        ///获取包装单位
        ///</summary>
        ///<returns></returns>
        public abstract DataTable GetUnitName(string typeid, string DBName);
        #endregion

        #region  删除支付宝或微信二维码
        /// <summary>
        /// 删除支付宝或微信二维码
        /// </summary>
        /// <param name="typename">支付宝或微信的type</param>
        public abstract int DelAliOrWeChat(string typename, string DBName);
        #endregion

        #region  修改支付宝或微信
        /// <summary>
        /// 修改支付宝或微信二维码
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="imagebyte"></param>
        /// <param name="src"></param>
        public abstract int UpdateAliOrWeChat(string type, byte[] imagebyte, string src, string DBName);
        #endregion

        #region 保存标准单位规格
        /// <summary>
        /// 保存标准单位规格
        /// </summary>
        /// <returns></returns>
        public abstract int SaveStockStandard(string value1, string value2, string typeid, string DBName);
        #endregion

        #region 获取商品信息
        /// <summary>
        /// The paging arguments and ref count come first, then the filter strings, with DBName
        /// last.
        /// </summary>
        public abstract DataTable GetCommoditiesInfo(int page, int pagesize,
                                    ref int count, string parid,
                                    string typeid, string contion,
                                    string fullname, string code, string tag, string hasimg, string DBName);
        #endregion

        #region 获取商品树
        /// <summary>
        /// 获取商品树
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public abstract DataTable GetWLTCommoditiesTreeList(string DBName, string TypeID);
        #endregion

        #region 根据商品ID获取标签名
        /// <summary>
        /// 根据商品ID获取标签名
        /// </summary>
        /// <returns></returns>
        public abstract string GetTagsName(string ptypeid, string DBName);
        #endregion

		#region 批量删除商品图片
        /// <summary>
        /// 批量删除商品图片
        /// </summary>
        /// <returns></returns>
        public abstract int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName);
        #endregion

		#region 客户导出Ex  getBtypecuslodeExcel
        //导出全部客户的线路 
        public abstract DataTable GetBtypecuslodeExcel(string DBName);
        #endregion

		#region 获取客户树
        /// <summary>
        /// 获取客户树
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public abstract DataTable GetWLTCustomersTreeList(string DBName, string TypeID);
        #endregion

        #region 获取客户列表
        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetCustomersInfo(int page, int pagesize,
                                   ref int count, string typeid,
                                   string leveal, string begindate,
                                   string enddate, string fullname,
                                   string tel, string address,
                                   string lodeid, string btypeclass,
                                   string levelid, string bfbegindate,
                                   string bfenddate, string beginVisitOfMonth,
                                   string endVisitOfMonth, string areaID, string etypeID, string DBName);
        #endregion

        #region 根据商品ID保存经纬度
        /// <summary>
        /// 根据商品ID保存经纬度
        /// </summary>
        /// <returns></returns>
        public abstract int SaveLatLong(string Lat, string Long, string typeid, string DBName);
        #endregion

		/// <summary>
        /// 根据客户ID获取客户地址解析情况
        /// </summary>
        public abstract int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName);

        /// <summary>
        /// 修改客户经纬度信息
        /// </summary>
        public abstract int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName);
        #region 是否存在客户扩展信息
        /// <summary>
        /// 是否存在客户扩展信息
        /// </summary>
        public abstract int isResolutionAddress(string btypeid, string DBName);
        #endregion

        /// <summary>
        /// 删除客户扩展信息
        /// </summary>
        public virtual int RemoveResolution(string btypeid, ref int count, string DBName) => EditionRemoveResolution(btypeid, ref count, DBName);

        #region 获取所有线路用于线路选择
        /// <summary>
        /// 获取所有线路用于线路选择
        /// </summary>
        public abstract DataTable GetAllLinesForSelect(string DBName);
        #endregion

        #region 是否存在客户扩展信息
        /// <summary>
        /// 是否存在客户扩展信息
        /// </summary>
        public abstract int ExistBtypeExtendInfo(string btypeid, string DBName);
        #endregion

        #region 设置客户业务员
        /// <summary>
        /// 设置客户业务员
        /// </summary>
        /// <returns></returns>
        public abstract int SetCustomerEmployee(string employeeid, string customerids, string DBName);
        #endregion

        #region 获取逾期客户数据
        /// <summary>
        /// 获取逾期客户数据
        /// </summary>
        public abstract DataTable GetOverdueVisitList(int page, int pagesize, ref int count, string DBName);
        #endregion

        /// <summary>
        /// The type string selects between the two outputs named in the method, and btypeid narrows
        /// them to one customer.
        /// </summary>
        public abstract DataTable GetPlanOrNote(string type, string btypeid, string DBName);

        #region 把读取出的数据更新到tbtype中的Producer字段的去
        /// <summary>
        /// 把读取出的数据更新到tbtype中的Producer字段的去
        /// </summary>
        /// <returns></returns>
        public abstract int SetProducer(string btypeid, string fullname, string DBName);
        #endregion

        #region 功能权限
        /// <summary>
        /// 功能权限
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string @where, string DBName);
        #endregion

        #region 判断用户状态
        /// <summary>
        /// 判断用户状态
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public abstract DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName);
        #endregion

        #region 解绑账户一部固定手机
        /// <summary>
        /// 解绑账户一部固定手机
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public abstract bool updateBindingPnoneMode(string loginid, string guid, string DBName);
        #endregion

        #region 删除一部固定手机
        /// <summary>
        /// 删除一部固定手机
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public abstract bool delBindingPnoneMode(string loginid, string DBName);
        #endregion

        #region Excel导入替员工拍的照片
        /// <summary>
        /// Excel导入替员工拍的照片
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="etypeid"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public virtual int PLImportEmploee(string DBName, ref string fullName, string typeid) => EditionPLImportEmploee(DBName, ref fullName, typeid);

        /// <summary>
        /// 系统权限报表查看是否有权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract string IsUserPower(string DBName);

        /// <summary>
        /// 功能权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count);
        #endregion

        #region 获取权限设置
        /// <summary>
        /// 获取权限设置
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName);
        #endregion

        #region 获取菜单树
        /// <summary>
        /// 获取菜单树
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public abstract DataTable GetTreeTabel(string DBName, string sql);
        #endregion

        #region 获取自定义列表
        /// <summary>
        /// 获取自定义列表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId);
        #endregion

        #region 权限设置是否存在权限设置编码
        /// <summary>
        /// 权限设置是否存在权限设置编码
        /// </summary>
        /// <returns></returns>
        public abstract bool ExistLimitGroup(string limitCode, string limitName, string DBName);
        #endregion

        #region 新增权限设置
        /// <summary>
        /// 新增权限设置
        /// </summary>
        /// <returns></returns>
        public abstract bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName, string LoginID);
        #endregion

        #region 编辑时重复验证是否存在权限设置编码
        /// <summary>
        /// 权限设置是否存在权限设置编码
        /// </summary>
        /// <returns></returns>
        public abstract bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName);
        #endregion

        #region 编辑权限设置
        /// <summary>
        /// 编辑权限设置
        /// </summary>
        /// <returns></returns>
        public abstract bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName);
        #endregion

        #region 获取客户清单(分页)
        /// <summary>
        /// This is the third GetBtypeSelect overload; it is told apart by its string, string, ref
        /// int, int, int, string signature, and its last parameter is spelled dBName, which matters
        /// to callers using named arguments.
        /// </summary>
        public abstract DataTable GetBtypeSelect(string fullNameOrUserCode, string parid, ref int count, int page, int pageSize, string dBName);
        #endregion

        #region 删除权限设置集
        /// <summary>
        /// 删除权限设置集
        /// </summary>
        /// <returns></returns>
        public abstract bool DelLimitGroup(string LimitId, string DBName);
        #endregion

        #region 修改权限设置集
        /// <summary>
        /// 修改权限设置集
        /// </summary>
        /// <returns></returns>
        public abstract bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName);
        #endregion

        #region 获取存货组
        /// <summary>
        /// 获取存货组
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName);
        #endregion

        #region 获取存货组集
        /// <summary>
        /// 获取存货组集
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName);
        #endregion

        #region 新增存货组
        /// <summary>
        /// 新增存货组
        /// </summary>
        /// <returns></returns>
        public abstract bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName);
        #endregion

        #region 新增存货组编码是否存在
        /// <summary>
        /// 新增存货组编码是否存在
        /// </summary>
        /// <returns></returns>
        public abstract bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName);
        #endregion

        #region 编辑存货组编码是否存在
        /// <summary>
        /// 编辑存货组编码是否存在
        /// </summary>
        /// <returns></returns>
        public abstract bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName);
        #endregion

        #region 编辑存货组
        /// <summary>
        /// 编辑存货组
        /// </summary>
        /// <returns></returns>
        public abstract bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName);
        #endregion

        #region 删除存货组集
        /// <summary>
        /// 删除存货组集
        /// </summary>
        /// <returns></returns>
        public abstract bool DelPtypeGroup(string ptypeId, string DBName);
        #endregion

        #region 添加存货组集
        /// <summary>
        /// 添加存货组集
        /// </summary>
        /// <returns></returns>
        public abstract bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName);
        #endregion

        #region 删除存货组集
        /// <summary>
        /// 删除存货组集
        /// </summary>
        /// <returns></returns>
        public abstract bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName);
        #endregion

		#region 新增权限设置集
        /// <summary>
        /// 新增权限设置集
        /// </summary>
        /// <returns></returns>
        public abstract bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName);
        #endregion

        #region 快速设置权限
        /// <summary>
        /// 快速设置权限
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetFastSetRightsGroup(string DBName);
        /// <summary>
        /// 获取权限设置
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetRightsByRightsGroupId(string id, string DBName);
        /// <summary>
        /// 获取添加类型
        /// </summary>
        /// <param name="limitType"></param>
        /// <returns></returns>
        public abstract string AddFastSetRightsGroup(string userid, string limitType, string limitValue);
        /// <summary>
        /// 更新快速权限表
        /// </summary>
        /// <returns></returns>
        public abstract int UpdateFastSetRightsGroup(string sql, string DBName);
        #endregion

        //读取业务员的所有价格权限
        public abstract DataTable GetWLTPriceRightsList(string userid, string DBName);

        /// <summary>
        /// 修改营业员的价格权限
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pricetypeid"></param>
        /// <param name="pricetypename"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public abstract int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName);

        /// <summary>
        /// 登陆人权限复制
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetWLTCopyRightsList(string @where, string DBName);

        /// <summary>
        /// 执行权限复制
        /// </summary>
        /// <returns></returns>
        public abstract int CopyWLTBasicRights(string _LoginID, string FromID, string DBName);

        /// <summary>
        /// 执行权限复制
        /// </summary>
        /// <returns></returns>
        public abstract int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName);

        /// <summary>
        /// 快速设置商品
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetFastCommodities(string DBName);

        /// <summary>
        /// 获取线路客户表
        /// </summary>
        /// <param name="lodeid"></param>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCusByLodeList(string lodeid, string @where, string DBName);

        /// <summary>
        /// 复制客户线路
        /// </summary>
        /// <param name="etypeid"></param>
        /// <param name="str"></param>
        /// <param name="linenums"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int CopyeCustomerLodes(string etypeid, string str, string linenums, string DBName) => EditionCopyeCustomerLodes(etypeid, str, linenums, DBName);

        /// <summary>
        /// 单个对象
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetCustomeresByLode(string strWhere, string DBName) => EditionGetCustomeresByLode(strWhere, DBName);

        /// <summary>
        /// 高级拜访计划登记
        /// </summary>
        /// <returns></returns>
        public abstract int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName);
        /// <summary>
        /// Takes both a billid and a customerid, so the lookup is scoped to one bill as well as one
        /// customer.
        /// </summary>
        public abstract DataTable SelectCustomersByCusId(string billid, string customerid, string DBName);

        #region 删除没有保存的简易拜访计划
        /// <summary>
        /// The count and issave values are passed as strings, so any numeric or flag parsing
        /// happens in the implementation.
        /// </summary>
        public abstract int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName);
        #endregion

        /// <summary>
        /// 简易版客户列表
        /// </summary>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual DataTable GetSimpleCustomeres(string customerid, string DBName) => EditionGetSimpleCustomeres(customerid, DBName);

        /// <summary>
        /// 上移或下移线路中的客户
        /// </summary>
        /// <param name="lodeid"></param>
        /// <param name="sort"></param>
        /// <param name="num"></param>
        /// <param name="operation"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName) => EditionUpOrDownCustomersByLode(lodeid, sort, num, operation, DBName);

        #region 文档管理
        /// <summary>
        /// 新建文件夹或上传文件
        /// </summary>
        public abstract int NewDocumentClassOrFiles(string type, string typeid, string parid, string classid, string loginid, string fileid, double filesize, string fileurl, string leveal, string fullname, string namepy, string DBName);
        /// <summary>
        /// 文件夹升级降级操作,新建文件夹
        /// </summary>
        /// <param name="type"></param>
        /// <param name="operation"></param>
        /// <param name="typeid"></param>
        /// <param name="newname"></param>
        public abstract int UpdateDocumentClass(string type, string operation, string typeid, string newname, string DBName);
        /// <summary>
        /// 检索
        /// </summary>
        /// <param name="src"></param>
        /// <param name="fullname"></param>
        /// <param name="leveal"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetDocumentBySrc(string type, string src, string fullname, string leveal, string DBName);
        /// <summary>
        /// 文件重命名功能
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fileid"></param>
        /// <param name="newname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int RenameDocumentClassOrFile(string type, string fileid, string newname, string DBName);
        /// <summary>
        /// 删除一个班组
        /// </summary>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelTeam(string num, string DBName);
        #endregion

        /// <summary>
        /// 获取间隔
        /// </summary>
        public abstract DataTable GetAttenIntervalList(string teamid, string DBName);
        /// <summary>
        /// 查询出已经添加的客户
        /// </summary>
        /// <param name="typeids"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual DataTable GetCusBySelect(string typeids, string DBName) => EditionGetCusBySelect(typeids, DBName);
        /// <summary>
        /// 处理
        /// </summary>
        /// <param name="empids"></param>
        /// <param name="teamid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int ImportEmployee(string empids, string DBName) => EditionImportEmployee(empids, DBName);

        /// <summary>
        /// 获取备忘记录
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="userid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetMemoList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string state, string typeid, string DBName);
        /// <summary>
        /// 获取客户备忘记录
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCusNoteList(int page, int pagesize, ref int count, string customerid, string DBName);
        /// <summary>
        /// 获取日程备忘记录
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="userid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetScheduleList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string DBName);
        /// <summary>
        /// 拜访完成率
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="loginid"></param>
        /// <param name="lode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetBtypeFinishTableList(int page, int pagesize, ref DataTable count, string begindate, string enddate, string loginid, string lode, string DBName);
        /// <summary>
        /// 分品牌/品类别分析表
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="btypeid"></param>
        /// <param name="loginid"></param>
        /// <param name="dtSum"></param>
        /// <param name="total"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual DataTable GetSaleDataTableList(string begindate, string enddate, string btypeid, string loginid, string lode, string showtype, string parid, string dotype, string DBName) => EditionGetSaleDataTableList(begindate, enddate, btypeid, loginid, lode, showtype, parid, dotype, DBName);

        /// <summary>
        /// 分品牌/品类别分析表中客户查询条件中调用的
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetBtypeidToSelect(string DBName);

        /// <summary>
        /// 管理报表->老板简易版
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName);

        /// <summary>
        /// 该登陆名是否重名
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int RepeatLoginID(string LoginID, string DBName);

        /// <summary>
        /// 新增或编辑用户信息
        /// </summary>
        /// <param name="OperationType"></param>
        /// <param name="SysType"></param>
        /// <param name="LoginCode"></param>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="PassWord"></param>
        /// <param name="empore"></param>
        /// <param name="loginset"></param>
        /// <param name="Comment"></param>
        /// <param name="LimitGroupID"></param>
        /// <param name="LimitAutoSync"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int NewOrUpdateUser(string OperationType, int SysType, string LoginCode, string LoginID, string LoginName,
            string PassWord, string empore, string loginset, string Comment, string DBName, string LimitGroupID,
            string LimitAutoSync, string empid, string empname, string defstockin, string defstockinname, string defstockout,
            string defstockoutname, string begintime, string endtime, string defstockmove, string defstockmovename, string distribution) => EditionNewOrUpdateUser(OperationType, SysType, LoginCode, LoginID, LoginName, PassWord, empore, loginset, Comment, DBName, LimitGroupID, LimitAutoSync, empid, empname, defstockin, defstockinname, defstockout, defstockoutname, begintime, endtime, defstockmove, defstockmovename, distribution);


        #region 自动签到模块

        /// <summary>
        /// 获列表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName);

        /// <summary>
        /// 获取列表 暂无分页
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetALLAutoCheckInList(string DBName);


        /// <summary>
        /// 查询时限
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetTimeSpanSign(string DBName);

        /// <summary>
        /// 修改时限
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int UpdateTimeSpanSign(string tine, string DBName);

        /// <summary>
        /// 查询子系统设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetTimeset(string DBName);

        /// <summary>
        /// 修改子系统设置
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int UpdateTimeset(string tine, string DBName);

        /// <summary>
        /// 删除人员
        /// </summary>
        /// <returns></returns>
        public abstract int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName);


        /// <summary>
        /// 修改参数
        /// </summary>
        /// <returns></returns>
        public virtual int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName) => EditionUpdateAutoCheckInPerson(Operation, LoginID, LoginName, DBName);

        /// <summary>
        /// 是否录入
        /// </summary>
        /// <returns></returns>
        public abstract int isrecord(string LoginID, string DBName);


        /// <summary>
        /// 新录入的自动签到人
        /// </summary>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName);
        #endregion

        /// <summary>
        /// 获取列表 报警用户资料
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetUserList(string DBName);

        /// <summary>
        /// 获取报警配置
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetAlertUserConfiguration(string DBName);

        /// <summary>
        /// 获取报警配置
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetUserConfiguration(string DBName);

        /// <summary>
        /// 获取报警配置-对应html
        /// </summary>
        public abstract DataTable GetUserConfigurationByHtml(string DBName, string ConfigurationName);

        /// <summary>
        /// 获取前台程序功能配置
        /// </summary>
        public abstract DataTable GetFrontDeskGlobalConfiguration(string DBName);

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <returns></returns>
        public virtual bool SaveSetting(string DBName, string[] setData) => EditionSaveSetting(DBName, setData);

        /// <summary>
        /// Overload of SaveSetting that stores a single name and value pair instead of the setData
        /// array taken by the overload above.
        /// </summary>
        public abstract bool SaveSetting(string DBName, string TypeName, string TypeValues);
        /// <summary>
        /// 获取存货默认售价方案
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetDefPriceID(string DBName);


        #region 客户资料修改审核


        /// <summary>
        /// 客户资料修改审核
        /// </summary>
        /// <param name="datatype"></param>
        /// <param name="uploadliginid"></param>
        /// <param name="shnehezt"></param>
        /// <param name="uploadzt"></param>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="customerId"></param>
        /// <param name="loginUser"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetModifyCustomerList(string datatype, string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName);

        /// <summary>
        /// 删除Belrator_Modify_Btype中的数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DeleteModifyBtype(string id, string DBName);

        /// <summary>
        /// 查询W_W表中的数据
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        public abstract DataTable UpdateBtypeModify(string typeid, string DBName);


        /// <summary>
        /// 修改客户信息到正式表中
        /// </summary>
        /// <param name="newPerson"></param>
        /// <param name="newTel"></param>
        /// <param name="newPhone"></param>
        /// <param name="newAddress"></param>
        /// <param name="btypeName"></param>
        /// <param name="btypeClass"></param>
        /// <param name="btypeArea"></param>
        /// <param name="Etypeid"></param>
        /// <param name="VisitDay"></param>
        /// <param name="ARCredit"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string btypeClass, string btypeArea, string Etypeid, string VisitDay, string ARCredit, string DBName);

        /// <summary>
        /// 获取地址修改对应的图片信息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetUpdateCustomerImage(string id, string DBName);

        /// <summary>
        /// 获取所有登陆账户名称
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract DataTable GetLoginUserList(string DbName);

        #endregion

        /// <summary>
        /// 简易版获取线路选择信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract DataTable GetAllLinesTemplateForSelect(string DbName, string loginUser);

        /// <summary>
        /// 新增保存计划时选择客户
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);

        #region 简易版获取计划客户
        /// <summary>
        /// 简易版获取计划客户
        /// </summary>
        /// <param name="selectType"></param>
        /// <param name="search"></param>
        /// <param name="parid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetSimpleCallPlanBtype(string selectType, string search, string parid, int pageSize, int page, ref int total, string DBName);
        #endregion

        /// <summary>
        /// 新增保存计划时选择客户
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName);

        /// <summary>
        /// 修改计划时获取选择的客户
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName);
        /// <summary>
        /// Count companion to the paged GetBackcustomerSelect above; it takes the same parid
        /// without the paging arguments and returns an int instead of a table.
        /// </summary>
        public abstract int GetBackcustomerSelect(string parid, string DBName);

        /// <summary>
        /// 根据条件获得客户位置超距预警结果
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy, string signType, string SysType) => EditionGetBtypeSignList(loginid, EtypeId, BtypeId, BeginTime, EndTime, page, pagesize, ref count, DBName, maxAccuracy, minAccuracy, signType, SysType);

        /// <summary>
        /// 删除选择的特殊银行人
        /// </summary>
        public abstract int DelCollection(string nub, string DBName);

        /// <summary>
        /// 获取选择框内的用户信息
        /// </summary>
        /// <param name="fullname"></param>
        /// <param name="loginname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName);

        #region 客户影像(开定位值)
        /// <summary>
        /// 客户影像(开定位值)
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="etypeid"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCustomerSignBillImage(string btypeid, string etypeid, string begindate, string enddate, string zero,
            int page, int pagesize, ref int count, string DBName);
        #endregion


        #region 获取线路列表
        /// <summary>
        /// 获取线路列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string where, string DBName);
        #endregion

        #region 验证线路是否重名
        /// <summary>
        /// 验证线路是否重名
        /// </summary>
        /// <param name="lodeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int ifExistLodeName(string lodeName, string lodecode, string DBName);
        #endregion

        #region 添加线路
        /// <summary>
        /// 添加线路
        /// </summary>
        /// <param name="lodename"></param>
        /// <param name="lodecomment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int NewBtypeLode(string lodeusercode, string lodename, string lodecomment, string linecolor, string DBName) => EditionNewBtypeLode(lodeusercode, lodename, lodecomment, linecolor, DBName);
        #endregion

        #region 删除线路
        /// <summary>
        /// 删除线路
        /// </summary>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int DeleteBtypeLode(string num, string DBName) => EditionDeleteBtypeLode(num, DBName);
        #endregion

        #region 修改线路
        /// <summary>
        /// 修改线路
        /// </summary>
        /// <param name="lodename"></param>
        /// <param name="lodecomment"></param>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int UpdateBtypeLode(string lodeusercode, string lodename, string lodecomment, string num, string linecolor, string DBName) => EditionUpdateBtypeLode(lodeusercode, lodename, lodecomment, num, linecolor, DBName);
        #endregion

        #region 获取客户线路明细
        /// <summary>
        /// 获取客户线路明细
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName) => EditionGetTableBtypeLodeBysale(page, pagesize, ref count, strWhere, DBName);
        #endregion

        #region 获取客户线路配置管理的线路客户表
        /// <summary>
        /// 获取客户线路配置管理中点击修改中的线路客户表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName) => EditionGetlodecus(page, pagesize, ref count, strWhere, DBName);
        #endregion

        #region 删除线路客户
        /// <summary>
        /// 删除线路客户
        /// </summary>
        /// <param name="num"></param>
        /// <param name="lodeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual int DelCusLode(string num, string lodeid, string DBName) => EditionDelCusLode(num, lodeid, DBName);
        #endregion

        #region 查看拜访记录
        /// <summary>
        /// 根据条件获取拜访记录
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="etypeid"></param>
        /// <param name="userid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName) => EditionGetViewCusBaiFangList(page, pagesize, ref count, userid, begindate, enddate, DBName);
        #endregion

        #region 拜访记录明细
        /// <summary>
        /// 根据条件获取拜访记录明细
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string DBName) => EditionGetVisitDetailList(page, pagesize, ref count, state, billid, DBName);
        #endregion

        #region 获取功能权限选项
        /// <summary>
        /// 获取功能权限选项
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName);
        #endregion

        #region 一个业务员获取该业务员负责的客户
        /// <summary>
        /// Overload of GetData; it is told apart from the customer card GetData further down by
        /// having loginid as its only filter and page first.
        /// </summary>
        public abstract DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName);
        #endregion

        #region 复制快速账户权限账户
        /// <summary>
        /// 删除权限设置
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public abstract int DelJurisdiction(string num, string rightid, string DBName);
        #endregion

        #region 删除拜访计划-一个主表
        /// <summary>
        /// 删除拜访计划-一个主表
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelCallPlanning(string billid, string DBName);
        #endregion

        #region 拜访计划明细
        /// <summary>
        /// 根据条件获取拜访计划明细
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string billid, string DBName);
        #endregion

        #region 删除拜访计划
        /// <summary>
        /// 删除拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName);
        #endregion

        #region 修改拜访计划获取客户
        /// <summary>
        /// 修改拜访计划获取客户
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="sort"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName);
        #endregion

        #region 生成主键
        /// <summary>
        /// 生成主键
        /// </summary>
        /// <returns></returns>
        public virtual string GenerateId() => EditionNewId();
        #endregion

        #region 查询存货信息
        /// <summary>
        /// 查询存货信息
        /// </summary>
        /// <param name="aSel"></param>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        public abstract DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName);


        /// <summary>
        /// 查询父类ID
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public abstract string GetPtypeParid(string parid, string DBName);
        #endregion

        #region 仓库选择
        /// <summary>
        /// 仓库选择
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);
        /// <summary>
        /// 仓库选择
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int GetStoreCount(string selType, string nameORcode, string parid, string DBName);
        /// <summary>
        /// 根据先前选择的客户查询出客户
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetStoreBack(int pagesize, int page, string parid, string DBName);

        /// <summary>
        /// 根据先前选择的客户查询出客户
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int GetStoreCountBack(string parid, string DBName);
        #endregion

        #region 客户选择
        /// <summary>
        /// 客户选择
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);
        /// <summary>
        /// 客户选择
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int GetBranchCount(string selType, string nameORcode, string parid, string DBName);
        /// <summary>
        /// 根据先前选择的客户查询出客户
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetBranchBack(int pagesize, int page, string parid, string DBName);
        /// <summary>
        /// Count companion to GetBranchBack; it takes the same parid without paging so the two
        /// calls can be paired for one paged view.
        /// </summary>
        public abstract int GetBranchCountBack(string parid, string DBName);
        #endregion

        #region 查询业务员
        /// <summary>
        /// 查询业务员
        /// </summary>
        /// <param name="aSel"></param>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        public virtual DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName) => EditionGetEmployeeList(aSel, aCondition, parid, DBName);
        /// <summary>
        /// Same parameter list as GetEmployeeList above, so only the method name separates the two
        /// at call sites.
        /// </summary>
        public virtual DataTable GetEmployeeListReturn(string aSel, string aCondition, string parid, string DBName) => EditionGetEmployeeListReturn(aSel, aCondition, parid, DBName);
        /// <summary>
        /// Unlike the two employee lookups above, this one takes no parid.
        /// </summary>
        public abstract DataTable GetOriginatorSList(string aSel, string aCondition, string DBName);
        #endregion

        #region 考勤—出勤情况
        /// <summary>
        /// 考勤—出勤情况
        /// </summary>
        /// <param name="month"></param>
        /// <param name="employeeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <param name="teamid"></param>
        /// <returns></returns>
        public abstract DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string teamid, string DBName);
        #endregion

        /// <summary>
        /// 获取默认工作日
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int GetWorkDay(string DBName);
        /// <summary>
        /// 查询日期
        /// </summary>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract bool ifdate(string weeks, string DBName);
        /// <summary>
        /// Shares the weeks plus DBName signature of ifdate, so only the name tells the two checks
        /// apart.
        /// </summary>
        public abstract bool ifweeks(string weeks, string DBName);
        /// <summary>
        /// Takes no DBName, so it is the only member in this group that does not get a database
        /// name passed in.
        /// </summary>
        public abstract string Week(string days);
        /// <summary>
        /// Returns a string read using only DBName, with no filter arguments.
        /// </summary>
        public abstract string GetZHOUQI(string DBName);

        #region 考勤补签显示
        /// <summary>
        /// The zt and rg filters are plain strings and pass through unchanged to the
        /// implementation; count is ref and comes before cusname, with DBName last.
        /// </summary>
        public abstract DataTable GetAttendanceList(string starttime,
            string endtime, string employee, string zt, string rg, int pagesize, int page, ref int count, string cusname, string DBName);
        #endregion

        #region 客户考勤信息
        /// <summary>
        /// 客户考勤信息
        /// </summary>
        public abstract DataTable ShowCusAttendanceList(string starttime,
            string endtime, string loginid, string btypeid, int pagesize, int page, ref int count, string DBName);
        #endregion

        /// <summary>
        /// 获取账户信息
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetUserDataTable(string DBName);

        /// <summary>
        /// Paged like the attendance list above but without the status and customer filters.
        /// </summary>
        public abstract DataTable GetAttendanceStatisticsList(string starttime,
      string endtime, string employee, int pagesize, int page, ref int count, string DBName);
        /// <summary>
        /// Takes no paging arguments; it is scoped by employee, customer and a single start time.
        /// </summary>
        public abstract DataTable GetAttendanceStatLat(string employee, string btypeid, string starttime, string DBName);



        #region 行列互转
        /// <summary>
        /// 行列互转
        /// </summary>
        /// <param name="Dt"></param>
        /// <param name="OnlyColumn"></param>
        /// <param name="CvrtColumn"></param>
        /// <param name="ValueColumn"></param>
        /// <returns></returns>
        public virtual DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn) => EditionCrossTable(Dt, OnlyColumn, CvrtColumn, ValueColumn);
        #endregion

        #region 考勤设置下次新增从上次最后一个开始
        /// <summary>
        /// 考勤设置下次新增从上次最后一个开始
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public abstract string ifdatecount(string weeks, string DBName);
        #endregion
        /// <summary>
        /// 日期重复加班
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public abstract bool ifdatejiaban(string weeks, string DBName);


        #region 考勤（照片查询）
        /// <summary>
        /// 考勤（照片查询）
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid,
        string imagetype, string chk1, int pagesize, int page, ref int count, string DBName);
        #endregion

        #region 考勤客户位置及时图片
        /// <summary>
        /// 考勤客户位置及时图片
        /// nubid btypeFullName
        /// </summary>
        /// <returns></returns>
        public abstract DataTable ShowCusPhotoList(int pagesize, int page, string begindate,
                                            string enddate, string btypeid, string loginid, ref int count, string DBName);
        #endregion

        #region 考勤（照片查询url地址生成）
        /// <summary>
        /// 考勤（照片查询url地址生成）
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid,
        string imagetype, string chk1, string DBName);
        #endregion

        /// <summary>
        /// 是否启用图像类型
        /// </summary>
        /// <param name="isstop"></param>
        /// <param name="typeusercode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract bool UpdateImgType(string isstop, string typeusercode, string DBName);

        /// <summary>
        /// AddImgType and IsImgType share the typename plus DBName signature, so callers can check
        /// a name with one before adding it with the other.
        /// </summary>
        public abstract bool AddImgType(string typename, string DBName);
        /// <summary>
        /// Returns bool, so callers get only presence or absence, not the matching row.
        /// </summary>
        public abstract bool IsImgType(string typename, string DBName);

        #region 修改图表类型
        /// <summary>
        /// 修改图表类型
        /// </summary>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract bool UpdataTypeName(string typename, string num, string DBName);
        #endregion

        #region 删除拍照信息
        /// <summary>
        /// 删除拍照信息
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract bool deleteImgData(string BillId, string typeid, string DBName);
        #endregion


        #region 获取所有客户信息
        /// <summary>
        /// 获取所有客户信息
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public abstract DataTable GetAllRegisterInfo(string virtualname, string DbName);
        #endregion
        /// <summary>
        /// Takes the same thirteen string parameters in the same order as SaveRegSoftware below, so
        /// a call can be switched between the two without reordering arguments.
        /// </summary>
        public abstract bool UpdateGetRegisterID(string Cusercode, string Company,
                                                   string Sheng, string Shi, string RegisterType,
                                                   string Person, string Tel, string Usercount,
                                                   string Payfor, string banben, string id, string virtualname, string DbName);

        /// <summary>
        /// Same parameter list as UpdateGetRegisterID; only the method name distinguishes the save
        /// path from the update path.
        /// </summary>
        public abstract bool SaveRegSoftware(string Cusercode, string Company,
            string Sheng, string Shi, string RegisterType,
            string Person, string Tel, string Usercount,
            string Payfor, string banben, string id, string virtualname, string DbName);

        #region 暂时解除服务器端的限制功能
        /// <summary>
        /// 暂时解除服务器端的限制功能
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public abstract DataTable GetRegisterIDIstop(string virtualname, string DbName);
        #endregion

        #region 客户更改授权
        /// <summary>
        /// 客户更改授权
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract bool UpdateRegisterData(string type, string uniqueid, string pcid,
            string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel,
            string Usercount, string PayFor, string banben, string virualname, string DbName);
        #endregion


        #region 客户选择
        /// <summary>
        /// 客户选择
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName);
        /// <summary>
        /// 客户选择
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int GetCustomerCount(string name, string parid, string DBName);
        /// <summary>
        /// 根据先前选择的客户查询出客户
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName);
        /// <summary>
        /// 根据先前选择的客户查询出客户
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int GetCustomerCountBack(string parid, string DBName);
        #endregion

        #region 设置 营业范围
        /// <summary>
        /// 设置营业范围
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetIndustryType(string DBName);
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract bool DelTrade(int Nub, string DBName);
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="tradeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract bool AddTrade(string tradeName, string DBName);
        #endregion

        #region 客户卡片
        /// <summary>
        /// Overload of GetData for customer cards; its loginId, cusname, nub leading strings
        /// separate it from the salesman GetData above.
        /// </summary>
        public abstract DataTable GetData(string loginId, string cusname, string nub, int pageSize,
           int page, ref int count, string DBName);
        /// <summary>
        /// Takes only DBName, so the whole set of names is returned with no paging.
        /// </summary>
        public abstract DataTable GetCusName(string DBName);//获取客户名称

        /// <summary>
        /// 获取Excel信息
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="cusname"></param>
        /// <param name="nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetExcelData(string loginId, string cusname, string nub, string DBName);

        /// <summary>
        /// 获取历史记录
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="cusname"></param>
        /// <param name="nub"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName);
        #endregion
        #region 客户考勤卡片--first

        /// <summary>
        /// 客户考勤卡片
        /// </summary>
        public abstract DataTable GetCustomerCard
            (string begindate, string enddate, string btypeid, string loginid, int pageSize,
            int page, ref int count, string DBName);

        /// <summary>
        /// 统计客户总拜访次数
        /// </summary>
        /// <param name="contion"></param>
        /// <returns></returns>
        public abstract DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName);

        /// <summary>
        /// 获取明细信息
        /// </summary>
        /// <param name="billnumberid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetDetails(string billnumberid, string DBName);
        #endregion

        #region 客户端桌面设置
        /// <summary>
        /// Takes only DBName, with no user or paging filter.
        /// </summary>
        public abstract DataTable GetTableSet(string DBName);//客户端桌面设置
        #endregion

        #region 报表根列管理
        /// <summary>
        /// 获取根列信息
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetTableSetAll(string DBName);
        /// <summary>
        /// 修改根列的位置
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="Sort"></param>
        /// <param name="Numon"></param>
        /// <param name="Sortont"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName);
        #endregion
        #region 奖罚规则

        /// <summary>
        /// 根据主键查询促销单
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetPromoRule(string ptypeId, string btypeid, string strDateLD, string endDateLD,
            string strDateCX, string endDateCX, string name, int pageSize, int page, ref int counts, string DBName);
        #endregion

        #region 删除简易拜访计划
        /// <summary>
        /// 删除拜访计划-一个主表
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelSimpleCallPlanning(string billid, string DBName);
        #endregion

        #region 拜访计划明细
        /// <summary>
        /// 根据条件获取简易拜访计划明细
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetSimpleCallPlanningDetailList(string billid, string DBName);
        #endregion

        #region 获取简易拜访计划客户
        /// <summary>
        /// 获取简易拜访计划客户
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetNewSimpleCallPlanningList(string billid, string DBName);
        #endregion

        #region 删除拜访计划
        /// <summary>
        /// 删除拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName);
        #endregion

        #region 高级线路
        /// <summary>
        /// 简易版根据线路查询线路客户
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetLodeCusListByLodeid(string where, string billid, string DBName);
        #endregion

        #region 之前选择的袭
        /// <summary>
        /// 之前选择的袭
        /// </summary>
        /// <param name="customerid"></param>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public virtual DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName) => EditionGetSelectCustomersToSimple(customerid, billid, DBName);
        #endregion

        #region 图片点击展示
        /// <summary>
        /// 图片点击展示
        /// </summary>
        /// <param name="Billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable ImageViewShow(string Billid, string typeName, string DBName);
        #endregion
        #region 保存节假日
        /// <summary>
        /// 保存节假日
        /// </summary>
        /// <returns></returns>
        public abstract int SaveHoliday(string KaoqinDate, string type, string DBName);
        #endregion
        #region 删除节假日
        /// <summary>
        /// 删除节假日
        /// </summary>
        /// <returns></returns>
        public abstract int DelHolidayData(string num, string DBName);
        #endregion
        #region 获取节假日
        /// <summary>
        /// 获取节假日
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetHolidayList(string aType, string teamid, string DBName);
        #endregion
        #region 保存员工
        /// <summary>
        /// 保存员工
        /// </summary>
        public virtual int SavePersonData(string[] LoginID, string[] LoginName, string DBName) => EditionSavePersonData(LoginID, LoginName, DBName);
        #endregion
        #region 删除员工
        /// <summary>
        /// 删除员工
        /// </summary>
        public abstract int DelPersonData(string LoginID, string DBName);
        #endregion
        #region 修改经纬
        /// <summary>
        /// 修改经纬
        /// </summary>
        public abstract bool UpdateLatitudeLongitude(string DBName, string lonLat);
        #endregion
        #region 保存考勤设置
        /// <summary>
        /// 保存考勤设置
        /// </summary>
        /// <returns></returns>
        public abstract bool SaveAttendanceData(string KaoqinWeeks,
            string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime,
            string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2,
            string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName);
        #endregion
        /// <summary>
        /// Parameter is spelled imie and the database name is DbName, so callers using named
        /// arguments must match these spellings exactly.
        /// </summary>
        public abstract bool UpdateOne(string imie, string VirualName, string DbName);
        /// <summary>
        /// Guid and deleted are both plain strings, so their formats are left to the
        /// implementation.
        /// </summary>
        public abstract bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName);

        /// <summary>
        /// The four GetDataBy members share one shape: a single contion string plus DbName,
        /// returning a table.
        /// </summary>
        public virtual DataTable GetDataByCus(string contion, string DbName) => EditionGetDataByCus(contion, DbName);
        public virtual DataTable GetDataByEmp(string contion, string DbName) => EditionGetDataByEmp(contion, DbName);
        public virtual DataTable GetDataByImgType(string contion, string DbName) => EditionGetDataByImgType(contion, DbName);
        public virtual DataTable GetDataByDate(string contion, string DbName) => EditionGetDataByDate(contion, DbName);
        /// <summary>
        /// Takes only DbName and serves the image type list the GetDataByImgType filter is drawn
        /// from.
        /// </summary>
        public virtual DataTable GetImgType(string DbName) => EditionGetImgType(DbName);

        #region 图像分析随想
        //根据客户查询每个业务员拍照详情 
        public abstract List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName);
        //根据员工查询所有客户拍照详情
        public abstract List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName);
        //根据类型查询所有客户的拍照详情
        public abstract List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName);
        //根据时间查询所有客户和员工拍照的详情
        public abstract List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName);
        #endregion
        #region 图像分析随想详情

        //根据客户查询每个业务员拍照详情 
        public abstract DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName);
        //根据员工查询所有客户拍照详情
        public abstract DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName);
        //根据类型查询所有客户的拍照详情
        public abstract DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName);
        //根据时间查询所有客户和员工拍照的详情
        public abstract DataTable GetImageByDateDetail(string Date, string choosetype, string DbName);

        //详情页面图片地址
        public abstract DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName);
        #endregion

        #region 终端促销执行情况(分销助手)
        //存货总量
        public abstract bool SetPtypeqty(string pqty, string billNumberID, string DBName);
        /// <summary>
        /// GetPromoStock, GetPromoBtype and GetPromoEtype share one parameter list in one order:
        /// btypeid, billNid, paging, ref count, DBName, BillType, TypeUseruuID.
        /// </summary>
        public abstract DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID);
        /// <summary>
        /// Same parameter list as GetPromoStock, split over two lines.
        /// </summary>
        public abstract DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page,
          ref int count, string DBName, string BillType, string TypeUseruuID);
        /// <summary>
        /// Same parameter list as GetPromoStock and GetPromoBtype.
        /// </summary>
        public abstract DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page,
          ref int count, string DBName, string BillType, string TypeUseruuID);
        /// <summary>
        /// Despite the Save name it returns a DataTable, and its ref count comes first rather than
        /// after the paging arguments.
        /// </summary>
        public abstract DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName, string BillType, string TypeUseruuID);

        //选择按时间段促销
        public virtual bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName, string billType, string TypeUseruuID, string PtypeData) => EditionEditSavePeriod(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, LoginId, DBName, billType, TypeUseruuID, PtypeData);

        /// <summary>
        /// Same parameters as EditSavePeriod above except the login parameter is spelled loginid
        /// here, which matters for named arguments.
        /// </summary>
        public virtual bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string billType, string TypeUseruuID, string PtypeData) => EditionAddSavePeriod(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, loginid, DBName, billType, TypeUseruuID, PtypeData);

        //选择按送货方式促销
        public abstract DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX,
           string endDateCX, string saleitemid, string promoName, int pageSize, int page, ref int counts, string DBName);

        //导入促销终端执行情况报表专属
        public abstract bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName);

        //客户端存货选中成功后保存存货到临时表中
        public abstract bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName);

        /// <summary>
        /// AddSavePromoGive and EditSavePromoGive take identical parameter lists, so a caller can
        /// switch between add and edit without reordering.
        /// </summary>
        public virtual bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname,
            string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string sumqty, string giveqty, string billType, string TypeUseruuID) => EditionAddSavePromoGive(check, pmStartDate, pmEndDate, strdatename, enddatename, saleitem, txtbfullname, rsRemark, billNid, billnumberId, loginid, DBName, sumqty, giveqty, billType, TypeUseruuID);

        /// <summary>
        /// Same parameter list as AddSavePromoGive.
        /// </summary>
        public virtual bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname,
            string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string sumqty, string giveqty, string billType, string TypeUseruuID) => EditionEditSavePromoGive(check, pmStartDate, pmEndDate, strdatename, enddatename, saleitem, txtbfullname, rsRemark, billNid, billnumberId, loginid, DBName, sumqty, giveqty, billType, TypeUseruuID);

        /// <summary>
        /// Overload of GetPromoPtype; the earlier overload takes only a bill number and DBName,
        /// while this one is paged and adds BillType and TypeUseruuID.
        /// </summary>
        public abstract DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page,
        ref int count, string DBName, string BillType, string TypeUseruuID);

        /// <summary>
        /// Returns bool, so the caller learns only whether the insert reported success.
        /// </summary>
        public abstract bool InsertIntoPromo(string billNumberID, string DBName, string billType, string TypeUseruuID);

        //存货不限时插入一条数据
        public abstract bool BoolPtomoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID);

        /// <summary>
        /// 根据单据类型获取单据号
        /// </summary>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetMaxBIllcode(string type, string DBName);
        #endregion
        #region 考勤统计

        /// <summary>
        /// Paged punch list; recordCount is ref and order and teamid follow it, with DBName last.
        /// </summary>
        public abstract DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate,
            string aType, int pageSize, int page, ref int recordCount, string order, string teamid, string DBName);

        /// <summary>
        /// Same filters as GetPunchListByUser without paging or the ref count.
        /// </summary>
        public virtual DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate,
            string aType, string order, string teamid, string DBName) => EditionGetExcelPunchListByUser(aLoginID, aStrDate, aEndDate, aType, order, teamid, DBName);

        #endregion
        #region 综合统计

        /// <summary>
        /// 综合统计
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetPtypeStock(string StartTime, string EndTime, string cusid,
            string empid, int pageSize, int page, ref int count, string DBName);
        #endregion
        #region 单次报警修改设置客户存货配置表
        /// <summary>
        /// 单次报警修改
        /// </summary>
        public abstract bool DelPtypeAlarmSetNull(string DBName);
        /// <summary>
        ///客户存货配置表 
        /// </summary>
        public virtual DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName) => EditionGetCusPtypeAlarmSet(btypeid, ptypeid, DBName);
        /// <summary>
        /// 查看客户是否存在
        /// </summary>
        public abstract DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName);
        /// <summary>
        /// 删除客户存货配置表
        /// </summary>
        public abstract bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName);
        /// <summary>
        /// 更新客户及存货配置表
        /// </summary>
        public abstract int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type,
            string billnumberid, string DBName);
        #endregion

        #region  拜访照片
        /// <summary>
        /// aFlag is a plain string passed through to the implementation unchanged.
        /// </summary>
        public virtual DataTable GetInOutImg(string loginID, string aQDate, string timeID, string aFlag, string DBName) => EditionGetInOutImg(loginID, aQDate, timeID, aFlag, DBName);

        #endregion
        #region 其它方法

        //获取存货默认售价方案
        public abstract DataTable GetPricePriority(string DBName);

        /// <summary>
        /// Takes a parid and returns addresses under it, so an empty or unknown parid is handled by
        /// the implementation.
        /// </summary>
        public abstract DataTable GetCustomerAdds(string parid, string DBName);

        /// <summary>
        /// 根据商品typeid查询信息
        /// </summary>
        public abstract DataTable GetPtypeById(string typeId, string DBName);

        //上传印章图片
        public abstract bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName);

        //上传印章图片
        public abstract bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName);
        #endregion

        #region 促销单

        /// <summary>
        /// Returns bool only, so callers cannot tell how many rows were removed.
        /// </summary>
        public virtual bool delHttpBill(string billid, string DBName) => EditionDelHttpBill(billid, DBName);
        /// <summary>
        /// Copies from btypeid and billNid; the bool result is the only signal of success.
        /// </summary>
        public virtual bool CopyHttpbill(string btypeid, string billNid, string DBName) => EditionCopyHttpbill(btypeid, billNid, DBName);
        /// <summary>
        /// Paged index with the ref count placed after page and before DBName.
        /// </summary>
        public virtual DataTable GetHttpBillindex(string btypeid, string date, string endate, string name,
        int pageSize, int page, ref int count, string DBName) => EditionGetHttpBillindex(btypeid, date, endate, name, pageSize, page, ref count, DBName);

        //促销政策执行detail
        public virtual DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page,
            ref int count, string DBName, string TypeuseruuID) => EditionGetHttpPtype(btypeid, billNid, pagesize, page, ref count, DBName, TypeuseruuID);
        /// <summary>
        /// Returns the sale number as a string, so callers must parse it themselves.
        /// </summary>
        public abstract string GetHttpPtypeSaleNum(string btypeid, string staDate, string endDate,
          string DBName);

        //促销政策插入价格或数量
        public virtual bool SethttpPricQty(string price, string qty, string billNid, string DBName, string TypeuseruuID) => EditionSethttpPricQty(price, qty, billNid, DBName, TypeuseruuID);

        //更新库存或备用备货量
        public virtual bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName, string TypeUseruuID) => EditionSetPriceOrQtyOrComment(value, field, tyepid, DBName, TypeUseruuID);
        //判断促销政策执行客户里是否存在药店
        public virtual bool BoolHttpBillBtype(string billnumberId, string DBName) => EditionBoolHttpBillBtype(billnumberId, DBName);
        /// <summary>
        /// SaveAddHttpBill and SaveUpdateHttpBill take the same parameters in the same order.
        /// </summary>
        public virtual bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid,
            string staDate, string endDate, string LoginID, string DBName, string TypeUseruuID) => EditionSaveAddHttpBill(billnumberId, httpBillName, btypeid, staDate, endDate, LoginID, DBName, TypeUseruuID);

        /// <summary>
        /// Same parameter list as SaveAddHttpBill.
        /// </summary>
        public virtual bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid,
            string staDate, string endDate, string LoginID, string DBName, string TypeUseruuID) => EditionSaveUpdateHttpBill(billnumberId, httpBillName, btypeid, staDate, endDate, LoginID, DBName, TypeUseruuID);

        /// <summary>
        /// The last parameter is spelled typeuseruuID here, unlike the TypeUseruuID spelling
        /// elsewhere, which matters for named arguments.
        /// </summary>
        public virtual bool SavePromoHttpPtpype(string billNid, string DBName, string typeuseruuID) => EditionSavePromoHttpPtpype(billNid, DBName, typeuseruuID);
        /// <summary>
        /// Takes both typeid and billnid, so a delete is scoped to one row of one bill.
        /// </summary>
        public virtual bool DelHttpPtype(string typeid, string billnid, string DBName, string typeuseruuID) => EditionDelHttpPtype(typeid, billnid, DBName, typeuseruuID);
        /// <summary>
        /// Scoped only by typeuseruuID and DBName, with no bill id.
        /// </summary>
        public virtual bool ClearHttpPromoPtype(string DBName, string typeuseruuID) => EditionClearHttpPromoPtype(DBName, typeuseruuID);
        /// <summary>
        /// Takes only DBName, so it carries no per-user scope.
        /// </summary>
        public virtual bool CreateHttpPromoPtype(string DBName) => EditionCreateHttpPromoPtype(DBName);

        //促销政策贮存更新
        public virtual bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName, string TypeUseruuID) => EditionIntoHttpBill(staDate, endDate, btypeid, billNid, DBName, TypeUseruuID);

        /// <summary>
        /// The last parameter is spelled TypeuseruuID here, so named arguments must match this
        /// spelling.
        /// </summary>
        public virtual bool SaveHttpPtype(string ptypeId, string billNid, string DBName, string TypeuseruuID) => EditionSaveHttpPtype(ptypeId, billNid, DBName, TypeuseruuID);

        #endregion
        #region 老板简易版报表
        /// <summary>
        /// 是否启用老板简易版报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract bool isHighModle(string DbName);

        /// <summary>
        /// 获取内外勤查询列表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName);

        /// <summary>
        /// 获取列表中单击详情
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetSaleReportPriceDetail(string billid, string DbName) => EditionGetSaleReportPriceDetail(billid, DbName);

        /// <summary>
        /// 带看数量坏账率复核率
        /// </summary>
        public abstract bool IsCheckReport(string billid, string DbName);

        /// <summary>
        /// 删除印章
        /// </summary>
        public abstract bool DelImageSealsGy(string DBName);

        /// <summary>
        /// 加载毛重重量
        /// </summary>
        public abstract int BytePtypeImg(string DbName, string ptypeId);

        /// <summary>
        /// 获取当天动态侧边栏
        /// </summary>
        public abstract DataTable GetLinesPtypeBySome(string DbName, string line, string loginUser, string submitDate);

        /// <summary>
        /// 获取当前动态侧边栏的计划完成度
        /// </summary>
        public abstract string GetCompleteDegree(string DBName, string loginUser, string line, string submitDate);
        #endregion
        #region 拍照记录
        /// <summary>
        /// 拍照记录
        /// </summary>
        /// <param name="pagetype"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType"></param>
        /// <param name="userID"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public abstract DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName);
        /// <summary>
        /// Same filters and paging as GetPhotoSummaryDataList above.
        /// </summary>
        public abstract DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName);
        /// <summary>
        /// Same filters without paging, plus a billID that narrows the result to one bill.
        /// </summary>
        public abstract DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName);
        #endregion
        #region 拜访信息
        /// <summary>
        /// 拜访信息序列表
        /// </summary>
        /// <param name="searchData">搜索内容</param>
        /// <param name="cusData">客户条件</param>
        /// <param name="areaData">区域条件</param>
        /// <param name="levelData">等级条件</param>
        /// <param name="visitPersonData">拜访人员</param>
        /// <param name="stateData">拜访状态 0全部 1已拜访 2未拜访</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">显示行数</param>
        /// <param name="DBName">数据库名称</param>
        /// <param name="loginid"></param>
        public abstract DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData,
            string visitPersonData, string stateData, int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType);
        #endregion
        #region 老板1.0
        /// <summary>
        /// 获取到所有的抓取字段类型(用作下拉菜单使用)
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetAllGraspFieldByBillType(string type, string DBName);
        /// <summary>
        /// Takes only DBName and returns a string rather than a table.
        /// </summary>
        public abstract string GetDifBillUserField(string DBName);
        #endregion

        #region 车辆货物列表


        /// <summary>
        /// Takes one carLoadBillID, so it returns the source bills for a single load bill.
        /// </summary>
        public abstract DataTable GetBelratorCarLoadSourceBillBody(string carLoadBillID, string DBName);

        /// <summary>
        /// Takes the same single load bill id, spelled carloadbillid here.
        /// </summary>
        public abstract DataTable GetCarLoadBillInfoExcel(string carloadbillid, string DBName);

        /// <summary>
        /// Takes no DBName, so the database the insert targets is decided inside the
        /// implementation; priority and rowNum are ints while volume and weight stay strings.
        /// </summary>
        public abstract string InsertIntoCLSBS(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight);
        /// <summary>
        /// Same as InsertIntoCLSBS plus a trailing loginid.
        /// </summary>
        public abstract string InsertIntoCLSBSN(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight, string loginid);

        /// <summary>
        /// Scoped by billType and billID together.
        /// </summary>
        public abstract DataTable GetCarLoadLode(string billType, string billID, string DBName);


        /// <summary>
        /// BillTypeID is ref, so the implementation can return it alongside the table; pass an
        /// initialized string.
        /// </summary>
        public abstract DataTable GetBelratorCarLoadBillTypeID(string BillID, string BillType, ref string BillTypeID, string DBName);

        /// <summary>
        /// Takes a single CarLoadBillID with no paging.
        /// </summary>
        public abstract DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID, string DBName);

        /// <summary>
        /// 用于发货时更新adddate 来源单车辆货物分拣单字段
        /// </summary>
        /// <param name="accountBill"></param>
        /// <param name="billID"></param>
        /// <param name="DBName"></param>
        public abstract void SetDispatchField(string billID, string billType, string carLoadBillID, string DBName);
        #endregion

        #region 车辆货物分配Map
        /// <summary>
        /// The DispatchBillType string comes before the ref count, with page and pageSize following
        /// it.
        /// </summary>
        public abstract DataTable GetCarLoadMapBtypeTableSummary(Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, int page, int pageSize, string DBName);
        #endregion
        #region Json

        /// <summary>
        /// Same model and DispatchBillType as the paged summary above, without paging.
        /// </summary>
        public abstract DataTable GetCarLoadMapBtypeListSummary(Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, string DBName);
        /// <summary>
        /// Adds a BtypeID after DispatchBillType to narrow the summary to one customer.
        /// </summary>
        public abstract DataTable GetMapBtypeBillInfo(Query_CarLoadBtypeSummary clbs, string DispatchBillType, string BtypeID, ref int count, string DBName);
        #endregion
        #region 车辆装车单打印
        /// <summary>
        /// total is ref and sits between pageSize and DBName.
        /// </summary>
        public abstract DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName);
        #endregion
        #region 车辆货物列表按货物明细打印
        //--车辆货物列表按货物明细打印
        public abstract DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName);
        #endregion

        #region 老板1.0业务类型统计分析报表
        /// <summary>
        /// 获取老板1.0业务类型统计分析报表list数据
        /// </summary>
        /// <param name="field">当前抓取字段</param>
        /// <param name="graspField">所有抓取字段</param>
        /// <param name="beginDate">起始日期</param>
        /// <param name="endDate">终止日期</param>
        /// <param name="saleTypeID">账户</param>
        /// <param name="ptypeName">商品货号/商品会员</param>
        /// <param name="pageIndex">分页请求页码</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="dbName">数据库名</param>
        /// <param name="isPage">是否分页标识</param>
        /// <returns>sale 合计金额/annualizedPurchaseSales 年化采购销售率/grossProfit 年化毛利率/ptypeSaleCount 商品种类数  
        /// start 起始行/lastLevel 客户是否为最后一级/pageCount 总页数</returns>
        public abstract Dictionary<string, object> GetSaleTypeReport(bool lastLevel, string graspField, string beginDate, string endDate, string ptypeName,
            string saleTypeID, string parID, int pageIndex, int pageSize, string dbName, bool isPage);
        #endregion
        #region 银行账户列表
        /// <summary>
        /// 银行账户列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetAtypeBankList(string DBName);
        #endregion

        #region 业务单据
        /// <summary>
        /// Returns bool only, so callers get a yes or no for the given DispatchMode.
        /// </summary>
        public abstract bool JudgeHaveUnComDispatchBill(string DispatchMode, string DBName);
        /// <summary>
        /// 获取收付款单数据列表
        /// </summary>
        public abstract DataTable GetGraspPayData(string Business_ID, string STypeID, string ATypeID, string UserID, int
            page, int pageSize, ref int total, string DBName, string EditionName);

        /// <summary>
        /// Both total and dtSum are ref, so the implementation can hand back a count and a second
        /// table along with the result.
        /// </summary>
        public abstract DataTable GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser,
            string BtypeID, string PayStatus, ref int total, ref DataTable dtSum, int page, int pageSize, string DBName);
        /// <summary>
        /// 获取调度计划明细列表
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetDetailDispatchBillList(string dispatchDate_begin, string dispatchDate_end, string userid,
            string dispatchState, string dispatchUnCom, ref int total, int page, int pageSize, string DBName, string dispatchBilltype) => EditionGetDetailDispatchBillList(dispatchDate_begin, dispatchDate_end, userid, dispatchState, dispatchUnCom, ref total, page, pageSize, DBName, dispatchBilltype);
        /// <summary>
        /// 获取调度计划存货明细列表
        /// </summary>
        /// <param name="dispatchDate_begin"></param>
        /// <param name="dispatchDate_end"></param>
        /// <param name="userid"></param>
        /// <param name="dispatchState"></param>
        /// <param name="total"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid,
            string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName);

        /// <summary>
        /// 获取业务单据明细列表
        /// </summary>
        /// <param name="Vchcode"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="total"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID,
            ref int total, int page, int pageSize, string DBName);

        /// <summary>
        /// The KHT lookups take a model and a ref Total, with DBName last.
        /// </summary>
        public abstract DataTable GetKHTPtype(GetKHTPtypeModel model, ref int Total, string DBName);
        /// <summary>
        /// DBName comes before PTypeID here, unlike most members.
        /// </summary>
        public abstract DataTable GetOrderingUnit(string DBName, string PTypeID);
        /// <summary>
        /// Same model plus ref Total shape as GetKHTPtype.
        /// </summary>
        public virtual DataTable GetKHTUser(GetKHTUserModel data, ref int Total, string DBName) => EditionGetKHTUser(data, ref Total, DBName);
        /// <summary>
        /// Returns a string rather than bool, so callers must compare its text to act on it.
        /// </summary>
        public abstract string BoolKHTPtypeHaveSon(string ParID, string From, string DBName);
        /// <summary>
        /// Same model plus ref Total shape as the other KHT lookups.
        /// </summary>
        public abstract DataTable GetKHTUserPtype(GetKHTUserPtypeModel model, ref int Total, string DBName);
        /// <summary>
        /// sameMobile and noMobile are ref so the import can report them back alongside its string
        /// result.
        /// </summary>
        public virtual string ImportKHTUser(string BtypeID, string WeChatAppID, ref string sameMobile,
            ref int noMobile, string Registcode, string ZTCode, string DBName) => EditionImportKHTUser(BtypeID, WeChatAppID, ref sameMobile, ref noMobile, Registcode, ZTCode, DBName);
        #endregion
        #region 抽取公共方法
        /// <summary>
        /// 获取系统用户列表
        /// </summary>
        /// <param name="searchUserName"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName);

        /// <summary>
        /// 获取客户下拉列表
        /// </summary>
        public abstract DataTable GetBtypeList(BtypeListModel data, ref int Total, string DBName);

        /// <summary>
        /// 获取员工下拉列表
        /// </summary>
        public abstract DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName);

        /// <summary>
        /// 获取仓库下拉列表
        /// </summary>
        public abstract DataTable GetStockList(StockListModel data, ref int Total, string DBName);
        #endregion

        #region 派单配置与线路模板
        /// <summary>
        /// 获取派单配置信息
        /// </summary>
        public abstract DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total, string DBName);

        /// <summary>
        /// 获取商品销售数据
        /// </summary>
        public abstract DataTable GetPtypeSaleData(GetPtypeSaleDataModel data, ref int Total, ref DataTable dtSum, string DBName);

        /// <summary>
        /// 线路配置获取文件数据
        /// </summary>
        public abstract DataTable GetLineBtypeData(GetLineBtypeDataModel data, string DBName);

        /// <summary>
        /// 根据客户ID获取客户ID，名称，线路ID、线路名称
        /// </summary>
        public virtual DataTable GetBtypeLine_BtypeID(string[] BtypeIDs, string DBName) => EditionGetBtypeLine_BtypeID(BtypeIDs, DBName);

        /// <summary>
        /// 上传保存线路模板
        /// </summary>
        public abstract string LodeTemplateImportExcel(LodeTemplateImportExcelModel data, string DBName);

        /// <summary>
        /// 获取客户ID
        /// </summary>
        public abstract string GetBtypeID_CodeAndName(string UserCode, string FullName, string DBName);
        #endregion

        #region 菜单与仓库扩展信息
        /// <summary>
        /// 获取菜单数据
        /// </summary>
        public abstract DataTable GetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName);

        /// <summary>
        /// 清除未使用的仓库数据
        /// </summary>
        public abstract void DiffKtypeInfo(string KtypeID, string DBName);

        /// <summary>
        /// 获取仓库类型的档案信息
        /// </summary>
        public abstract DataTable GetKtypeInfoList(GetKtypeInfoListModel data, ref int total, string DBName);

        /// <summary>
        /// 修改仓库类型
        /// </summary>
        public abstract bool SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data, string DBName);

        /// <summary>
        /// 根据指定仓库获取仓库经纬度
        /// </summary>
        public abstract DataTable GetLatitudeAndLongitude(string KtypeID, string DBName);
        
        /// <summary>
        /// 获取不具备经纬度的派单信息
        /// </summary>
        public abstract DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName);
        
        /// <summary>
        /// 获取派单的送货顺序数据
        /// </summary>
        public abstract DataTable GetCarLoadBillIndexSortInfo(string BillID, string DBName);

        /// <summary>
        /// 获取派单百分比-查询
        /// </summary>
        public abstract DataTable GetDispatchPercentageList(string dispatchDate_Begin, string dispatchDate_End, string dispatchUserID, int page, int pageSize, string dBName, ref int total);
        
        /// <summary>
        /// 根据功能编码获取菜单数据
        /// </summary>
        public abstract DataTable GetKHTRightInfoSelectList(GetKHTRightInfoSelectListModel data, ref int Total, string DBName);
        #endregion

        #region 获取销售单种类
        /// <summary>
        /// Returns a list of string arrays rather than a DataTable, so column names are not carried
        /// with the result.
        /// </summary>
        public abstract List<string[]> GetBillSaleSelect(string billType, string DBName);

        /// <summary>
        /// 获取仓库下拉列表
        /// </summary>
        public abstract DataTable GetKtypeSelect(string STypeID, string DBName);
        #endregion

        #region 采购收货与单据回录
        /// <summary>
        /// ref total comes before page and pageSize here.
        /// </summary>
        public abstract DataTable GetWltQuariMexByBuyOrderGathering(string ktypeID, string stypeID, ref int total, int page, int pageSize, string DBName);

        /// <summary>
        /// Total, Page and PageSize are capitalized in this signature, which matters for named
        /// arguments.
        /// </summary>
        public abstract DataTable GetWltQuariMexByBillBackEntryData(string BillCode, ref int Total, int Page, int PageSize, string DBName);

        /// <summary>
        /// Takes no DBName; the model carries the request, and BillData is ref so the
        /// implementation can write back the dispatch list.
        /// </summary>
        public abstract string GetWltQuariMexByBillBackEntry(SubmitBSBillBackModel model, ref List<DispatchData> BillData);

        /// <summary>
        /// ref total comes after BillCode and before Page.
        /// </summary>
        public abstract DataTable GetQuariMexBillByBillCode(string BillCode, ref int total, int Page, int PageSize, string DBName);
        #endregion

        #region 支持工作流的接口
        /// <summary>
        /// Same as JudgeHaveUnComDispatchBill with a leading WorkflowID.
        /// </summary>
        public abstract bool JudgeHaveUnComDispatchBillForWorkflow(string WorkflowID, string DispatchMode, string DBName);
        #endregion

        #region 保存打印标签设置
        /// <summary>
        /// Takes no DBName; everything it needs arrives in the model.
        /// </summary>
        public abstract int SaveTagSetting(SaveTagSettingModel data);
        #endregion
        #region 快消对接
        /// <summary>
        /// StypeID comes before DBName.
        /// </summary>
        public abstract DataTable GetKtypeList(string StypeID, string DBName);

        /// <summary>
        /// Takes only DBName, with no filter.
        /// </summary>
        public abstract DataTable GetEtypeList(string DBName);

        /// <summary>
        /// Takes only DBName, with no filter.
        /// </summary>
        public abstract DataTable GetBillCreatorList(string DBName);
        #endregion

        #region 送货维护联动增加范围查询父级选项
        /// <summary>
        /// Takes only DBName, with no filter or paging.
        /// </summary>
        public abstract DataTable GetBtypeListPar(string DBName);

        /// <summary>
        /// Model plus ref Total shape, like the other KHT lookups.
        /// </summary>
        public abstract DataTable GetKhtPtypeStockStandard(GetKhtPtypeStockStandardModel data,ref int Total, string DBName);
        #endregion

        #region 数据交换批量导入取代保存
        /// <summary>
        /// Model plus ref Total shape, like the other KHT lookups.
        /// </summary>
        public abstract DataTable GetKhtStockSelectList(GetKhtStockSelectListModel data, ref int Total, string DBName);
        #endregion
        #region 数据交换批量导入取代保存
        /// <summary>
        /// Scoped by a single PtypeID; returns bool only.
        /// </summary>
        public abstract bool SaveStockSituationData(string PtypeID, string DBName);
        /// <summary>
        /// Model based variant of SaveStockSituationData.
        /// </summary>
        public abstract bool SaveStockSituationDataPtype(SaveStockSituationDataPtypeModel data, string DBName);
        #endregion

        #region 每次更改品种时清空该存货所有的标签
        /// <summary>
        /// Removes every tag for the given PtypeID; returns bool only.
        /// </summary>
        public abstract bool DeletePtypeAllTag(string PtypeID, string DBName);
        #endregion

        #region 送货维护上传图片
        /// <summary>
        /// Takes the whole file list for one PtypeID in a single call.
        /// </summary>
        public abstract bool SaveKhtPtypeImage(List<FileData> FileList, string PtypeID, string DBName);

        /// <summary>
        /// Returns a string for one PtypeID, so callers must parse any structure themselves.
        /// </summary>
        public abstract string GetKhtPtypeImage(string PtypeID, string DBName);
        #endregion

        #region 送货维护修改请求接口
        /// <summary>
        /// Scoped by a single PtypeID.
        /// </summary>
        public abstract DataTable GetKhtPtypeUnit(string PtypeID, string DBName);
        #endregion

        #region 新增外部系统客户时判断是否存在同名客户
        /// <summary>
        /// Returns an int rather than bool, so callers compare the number to decide whether a
        /// same-name customer exists.
        /// </summary>
        public abstract int JudgeHaveSameBtypeName(string SysID, string BtypeName, string DBName);
        #endregion


        #region 全局输出功能

        /// <summary>
        /// Returns a string id for a billType.
        /// </summary>
        public abstract string GetBillTypeID(string billType, string DBName);

        #endregion
    }
}
