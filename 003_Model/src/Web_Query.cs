using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Model
{
    /// <summary>
    /// Outer container only. Every request and query shape is nested inside it, so callers refer to
    /// them as Web_Query.Query_BillCheck and so on. The outer constructor has no work to do.
    /// </summary>
    public partial class Web_Query
    {
        public Web_Query()
        { }

        /// <summary>
        /// 【账单查询】查询实体
        /// </summary>
        public class Query_BillCheck
        {
            public Query_BillCheck()
            { }
            /// <summary>
            /// 账单日期-开始
            /// </summary>
            public string BillDate_Begin
            {
                // Dates travel as plain strings and nothing here parses them. The format accepted
                // is whatever the reading code expects, and an empty or null value reaches the
                // query unchanged.
                set;
                get;
            }
            /// <summary>
            /// 账单日期-结束
            /// </summary>
            public string BillDate_End
            {
                set;
                get;
            }
            /// <summary>
            /// 上传时间-开始
            /// </summary>
            public string Update_Begin
            {
                set;
                get;
            }
            /// <summary>
            /// 上传时间-结束
            /// </summary>
            public string Update_End
            {
                set;
                get;
            }
            /// <summary>
            /// 状态
            /// </summary>
            public string BillState
            {
                set;
                get;
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string Btypeid
            {
                set;
                get;
            }
            /// <summary>
            /// 仓库编码
            /// </summary>
            public string KtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 业务员编码
            /// </summary>
            public string ETypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 单据编码
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
            /// <summary>
            /// 单据类型   1-全部，2-销售开单，3-送货单转销售，4-直销订单
            /// </summary>
            public string BillType
            {
                // BillType holds the code as text ("1" to "4"), not as a number. Under a string
                // comparison, "01" and "1" are different values.
                set;
                get;
            }
        }
        /// <summary>
        /// 【销售报表/客户查询】查询实体
        /// </summary>
        public class Query_Btype
        {
            public Query_Btype()
            { }
            public string BtypeID
            {
                set;
                get;
            }
            public string UserCode
            {
                set;
                get;
            }
            public string FullName
            {
                set;
                get;
            }
            public string Tel
            {
                set;
                get;
            }
            public string Mobile
            {
                set;
                get;
            }
            public string Address
            {
                set;
                get;
            }
            public string ParID
            {
                set;
                get;
            }
            /// <summary>
            /// Sonnum and Leveal keep their spelling on purpose. Binding and serialization match on
            /// property names, so renaming them changes the fields clients must send.
            /// </summary>
            public string Sonnum
            {
                set;
                get;
            }
            public string Leveal
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【销售报表/业务员查询】查询实体
        /// </summary>
        public class Query_Etype
        {
            public Query_Etype()
            { }
            public string EtypeID
            {
                set;
                get;
            }
            public string UserCode
            {
                set;
                get;
            }
            public string FullName
            {
                set;
                get;
            }
            public string Department
            {
                set;
                get;
            }
            public string ParID
            {
                set;
                get;
            }
            public string Sonnum
            {
                set;
                get;
            }
            public string Leveal
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【销售报表/仓库查询】查询实体
        /// </summary>
        public class Query_Ktype
        {
            public Query_Ktype()
            { }
            public string KtypeID
            {
                set;
                get;
            }
            public string UserCode
            {
                set;
                get;
            }
            public string FullName
            {
                set;
                get;
            }
            public string ParID
            {
                set;
                get;
            }
            public string Sonnum
            {
                set;
                get;
            }
            public string Leveal
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【配送作业/配送单据列表】查询实体
        /// </summary>
        public class Query_DispathBillSet
        {
            public Query_DispathBillSet()
            { }
            public string DispatchBillType
            {
                set;
                get;
            }
            public string SysID
            {
                set;
                get;
            }
            public string DispatchType
            {
                set;
                get;
            }
            public string BillType
            {
                set;
                get;
            }
            public string BillID
            {
                set;
                get;
            }
            public string BillCode
            {
                set;
                get;
            }
            public string DispatchDate_Begin
            {
                set;
                get;
            }
            public string DispatchDate_End
            {
                set;
                get;
            }
            public string UserID
            {
                set;
                get;
            }
            public string LoginID
            {
                set;
                get;
            }
            public string CreateTime_Begin
            {
                set;
                get;
            }
            public string CreateTime_End
            {
                set;
                get;
            }
            public string State
            {
                set;
                get;
            }
            public string BtypeID
            {
                set;
                get;
            }
            public string KtypeID
            {
                set;
                get;
            }
            public string EtypeID
            {
                set;
                get;
            }
            public string BillDate_Begin
            {
                set;
                get;
            }
            public string BillDate_End
            {
                set;
                get;
            }
            public string Delivery
            {
                set;
                get;
            }
            public string Overdue
            {
                set;
                get;
            }
            /// <summary>
            /// 逾期天数
            /// </summary>
            public string OverdueDay
            {
                // OverdueDay is text. Any arithmetic on it needs a parse, which has to cope with
                // null or empty input.
                set;
                get;
            }
        }
        /// <summary>
        /// 动态考勤审批信息表
        /// </summary>
        public class Query_AttenceAuditReport
        {
            //构造函数
            public Query_AttenceAuditReport() { }

            /// <summary>
            /// 系统自动增长ID
            /// </summary>
            public string SysID { set; get; }

            /// <summary>
            /// 单据自动增长ID
            /// </summary>
            public string BillID { set; get; }

            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode { set; get; }

            /// <summary>
            /// 审批流配置ID
            /// </summary>
            public string TeamID { set; get; }

            /// <summary>
            /// 审批单类型显示名称
            /// </summary>
            public string TitleName { set; get; }

            /// <summary>
            /// 单据日期-开始
            /// </summary>
            public string BillDate_Begin { set; get; }

            /// <summary>
            /// 单据日期-结束
            /// </summary>
            public string BillDate_End { set; get; }

            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { set; get; }

            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { set; get; }

            /// <summary>
            /// 开始时间 时分
            /// </summary>
            public string BeginTime { set; get; }

            /// <summary>
            /// 结束时间
            /// </summary>
            public string EndTime { set; get; }

            /// <summary>
            /// 开始天数
            /// </summary>
            public string BeginDay { set; get; }

            /// <summary>
            /// 持续天数
            /// </summary>
            public string IntervalDay { set; get; }

            /// <summary>
            /// 结束天数
            /// </summary>
            public string EndDay { set; get; }

            /// <summary>
            /// 登陆人ID
            /// </summary>
            public string LoginID { set; get; }

            /// <summary>
            /// 起始点
            /// </summary>
            public string StartOff { set; get; }

            /// <summary>
            /// 目的地
            /// </summary>
            public string Destination { set; get; }

            /// <summary>
            /// 交通工具代码 飞机、火车、汽车
            /// </summary>
            public string VehicleID { set; get; }

            /// <summary>
            /// 工作内容
            /// </summary>
            public string Content { set; get; }

            /// <summary>
            /// 状态 0 等待审核 1 已审核 2 审核不通过
            /// </summary>
            public string State { set; get; }

            /// <summary>
            /// 删除标记 0正常 1回收站 2永久删除
            /// </summary>
            public string Deleted { set; get; }

            /// <summary>
            /// 备用1
            /// </summary>
            public string Explain { set; get; }

            /// <summary>
            /// 备用2
            /// </summary>
            public string Comment { set; get; }
        }

        /// <summary>
        /// 卫士考勤审批类型设置
        /// </summary>
        public class Query_UserKaoQinAuditType
        {
            public Query_UserKaoQinAuditType()
            { }
            public string SysID
            {
                set;
                get;
            }
            /// <summary>
            /// 卫士考勤审批类型表自动增长ID
            /// </summary>
            public string TeamID
            {
                set;
                get;
            }
            /// <summary>
            /// 父ID，关联本表的TeamID
            /// </summary>
            public string ParID
            {
                set;
                get;
            }
            /// <summary>
            /// 本级下属级数
            /// </summary>
            public string SonCount
            {
                set;
                get;
            }
            /// <summary>
            /// 审核类型编码
            /// </summary>
            public string TeamCode
            {
                set;
                get;
            }
            /// <summary>
            /// 审核类型名称
            /// </summary>
            public string TeamName
            {
                set;
                get;
            }
            /// <summary>
            /// 排序
            /// </summary>
            public string SortNum
            {
                set;
                get;
            }
            /// <summary>
            /// 是否已删除
            /// </summary>
            public string Deleted
            {
                set;
                get;
            }
            /// <summary>
            /// 设置最晚上下班时间标记
            /// </summary>
            public string IxveRixMaxTime
            {
                set;
                get;
            }
            /// <summary>
            /// 备用1
            /// </summary>
            public string Explain
            {
                set;
                get;
            }
            /// <summary>
            /// 备用2
            /// </summary>
            public string Comment
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 卫士审批员设置
        /// </summary>
        public class Query_UserKaoQinAuditSet
        {
            public Query_UserKaoQinAuditSet()
            { }
            public string SysID
            {
                set;
                get;
            }
            /// <summary>
            /// 审核分组id，关联BelratorTeamAuditType的TeamID
            /// </summary>
            public string TeamID
            {
                set;
                get;
            }
            /// <summary>
            /// 审核员id,关联AppUser的UserID
            /// </summary>
            public string AuditUseID
            {
                set;
                get;
            }
            /// <summary>
            /// 排序
            /// </summary>
            public string SortNum
            {
                set;
                get;
            }
            /// <summary>
            /// 是否已删除
            /// </summary>
            public string Deleted
            {
                set;
                get;
            }
            /// <summary>
            /// 设置最晚上下班时间标记
            /// </summary>
            public string IxveRixMaxTime
            {
                set;
                get;
            }
            /// <summary>
            /// 备用1
            /// </summary>
            public string Explain
            {
                set;
                get;
            }
            /// <summary>
            /// 备用2
            /// </summary>
            public string Comment
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 每日签到库管员计数
        /// </summary>
        public class Query_NewKaoQianCount
        {
            public Query_NewKaoQianCount()
            { }
            /// <summary>
            /// 查询开始时间(针对服务器时间)
            /// </summary>
            public string BeginDate
            {
                set;
                get;
            }
            /// <summary>
            /// 查询结束时间(针对服务器时间)
            /// </summary>
            public string EndDate
            {
                set;
                get;
            }
            /// <summary>
            /// 登录ID
            /// </summary>
            public string LoginID
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 签到库管员计数 查询实体
        /// </summary>
        public class Query_UploadImages
        {
            public Query_UploadImages()
            { }
            /// <summary>
            /// 查询开始时间(针对服务器时间)
            /// </summary>
            public string BeginDate
            {
                set;
                get;
            }
            /// <summary>
            /// 查询结束时间(针对服务器时间)
            /// </summary>
            public string EndDate
            {
                set;
                get;
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string BtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 登录ID
            /// </summary>
            public string LoginID
            {
                set;
                get;
            }
            /// <summary>
            /// 是01否
            /// </summary>
            public string Deleted
            {
                set;
                get;
            }
            /// <summary>
            /// 公式计数方式设置客户数量
            /// </summary>
            public string BtypeTotal
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 【库存任务】查询实体
        /// </summary>
        public class Query_TaskSchedule
        {
            public Query_TaskSchedule()
            { }


            public string TaskName
            {
                set;
                get;
            }
            public string YearID
            {
                set;
                get;
            }
            public string STypeID
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【赠品换入换出账统计报表】查询实体
        /// </summary>
        public class Query_SaleGiftExchangeGiveBackReport
        {
            public Query_SaleGiftExchangeGiveBackReport()
            { }
            public string BeginDate
            {
                set;
                get;
            }
            public string EndDate
            {
                set;
                get;
            }
            public string ETypeID
            {
                set;
                get;
            }
            public string PtypeID
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 车台销售默认分配到第1个车台，专可添加管理员，【车台管理员查询】查询实体
        /// </summary>
        public class Query_BelratorUserLimitMain
        {
            public Query_BelratorUserLimitMain()
            { }
            /// <summary>
            /// 登录ID
            /// </summary>
            public string LoginID
            {
                set;
                get;
            }
            /// <summary>
            /// 车台代码
            /// </summary>
            public string TeamID
            {
                set;
                get;
            }
            /// <summary>
            /// 车台名称
            /// </summary>
            public string TeamName
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 【载车单/选择出车单据】
        /// </summary>
        public class Query_CarLoadSourceBillLoading
        {
            public Query_CarLoadSourceBillLoading()
            { }

            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate
            {
                set;
                get;
            }

            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate
            {
                set;
                get;
            }
            /// <summary>
            /// 单据编码
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
            /// <summary>
            /// 事业部
            /// </summary>
            public string STypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 仓库
            /// </summary>
            public string KTypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 客户
            /// </summary>
            public string BTypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 业务员
            /// </summary>
            public string ETypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 线路库
            /// </summary>
            public string LodeID
            {
                set;
                get;
            }
            /// <summary>
            /// -1全部 0等待配送 1配送中 2配送完成 3拒绝配送
            /// </summary>
            public string BillState
            {
                set;
                get;
            }
            /// <summary>
            /// 包含的订单类型 
            /// </summary>
            public string BillType
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 【载车单/撤销出车安排】
        /// </summary>
        public class Query_CarLoadBillIndex
        {
            public Query_CarLoadBillIndex()
            { }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate
            {
                set;
                get;
            }

            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate
            {
                set;
                get;
            }

            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KTypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
            /// <summary>
            /// 线路库代码
            /// </summary>
            public string LodeID
            {
                set;
                get;
            }
            /// <summary>
            /// 分拣状态 0-全部 1-未分拣 2-已分拣
            /// </summary>
            public string DistributeState
            {
                set;
                get;
            }
            /// <summary>
            /// 完成配送状态 0-全部 1-未配送 2-已配送
            /// </summary>
            public string DispatchState
            {
                set;
                get;
            }
            /// <summary>
            /// 配送车辆
            /// </summary>
            public string CarID
            {
                set;
                get;
            }
            /// <summary>
            /// 配送人员
            /// </summary>
            public string DispatchUserID
            {
                set;
                get;
            }
            /// <summary>
            /// 装卸工
            /// </summary>
            public string DischargerUserIDs
            {
                set;
                get;
            }
            /// <summary>
            /// 配送时间-开始
            /// </summary>
            public string DispatchBeginDate
            {
                set;
                get;
            }
            /// <summary>
            /// 配送时间-结束
            /// </summary>
            public string DispatchEndDate
            {
                set;
                get;
            }
            /// <summary>
            /// 是否抢行销换订单的车单 0全部 1换出单 2被换出单
            /// </summary>
            public string IsGraspSameMove
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 配送工作台统计客户数量详情中-点击客户-提交模块使用数据（后台统计）
        /// </summary>
        public class SubmitModuleUseDataModel
        {
            public SubmitModuleUseDataModel()
            { }
            /// <summary>
            /// wapmoduledata.submit
            /// </summary>
            public string Method
            {
                set;
                get;
            }
            /// <summary>
            /// 申请时间(格式：yyyy-MM-dd hh:mm:ss)
            /// </summary>
            public string Date
            {
                // Date is one of the inputs to Token. The string sent here must be exactly the one
                // that was hashed, so reformatting Date after Token is computed makes the pair
                // disagree.
                set;
                get;
            }
            /// <summary>
            /// MD5(APPKey+ Date + AppSecret).ToUpper()
            /// </summary>
            public string Token
            {
                // Compute Token only after Date is final, from that same Date string.
                set;
                get;
            }
            public ReqDataModel ReqData
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 提交模块使用数据-请求数据
        /// </summary>
        public class ReqDataModel
        {
            public ReqDataModel()
            { }
            /// <summary>
            /// 产品编码
            /// </summary>
            public string ProductCode
            {
                set;
                get;
            }
            /// <summary>
            /// 编码数
            /// </summary>
            public string CodeNumber
            {
                set;
                get;
            }
            /// <summary>
            /// 账套编码
            /// </summary>
            public string ZTCode
            {
                set;
                get;
            }
            /// <summary>
            /// 设备类型（android或ios）
            /// </summary>
            public string DeviceID
            {
                set;
                get;
            }
            /// <summary>
            /// IMEI码
            /// </summary>
            public string AppDevice
            {
                set;
                get;
            }
            /// <summary>
            /// 模块使用
            /// </summary>
            public List<PortrayalModel> Portrayal
            {
                // Nothing here initialises Portrayal. A request can carry null or an empty list,
                // and readers have to handle both.
                set;
                get;
            }
        }
        /// <summary>
        /// 模块使用数据
        /// </summary>
        public class PortrayalModel
        {
            public PortrayalModel()
            { }
            /// <summary>
            /// 模块id
            /// </summary>
            public string ModuleID
            {
                set;
                get;
            }
            /// <summary>
            /// 完成使用日期
            /// </summary>
            public string UseDate
            {
                set;
                get;
            }
            /// <summary>
            /// 使用数量
            /// </summary>
            public string UseCount
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 配送工作台统计客户数量详情中-点击客户-提交模块使用数据-返回值
        /// </summary>
        public class SubmitModuleUseDataRtuModel
        {
            public SubmitModuleUseDataRtuModel()
            { }
            /// <summary>
            /// 300
            /// </summary>
            public string ResCode
            {
                // ResCode is kept as text, so it is compared as a string rather than as a number.
                set;
                get;
            }
        }
        /// <summary>
        /// 配送工作台 - 未完成订单匹配 列表查询
        /// </summary>
        public class WorkBenchUnfinishedIndex
        {
            public WorkBenchUnfinishedIndex()
            { }

            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate
            {
                set;
                get;
            }

            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate
            {
                set;
                get;
            }

            /// <summary>
            /// 客户
            /// </summary>
            public string TeamID
            {
                set;
                get;
            }

            /// <summary>
            /// 登录人ID
            /// </summary>
            public string LoginID { set; get; }

            /// <summary>
            /// 客户
            /// </summary>
            public string BTypeID
            {
                set;
                get;
            }

            /// <summary>
            /// 未完成原因 0-全部 1-待出车并未抢行
            /// </summary>
            public string Reason
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 配送工作台 - 接受点击右侧客户数信息匹配 body参数
        /// </summary>
        public class WorkBenchUnfinishedBody
        {
            public WorkBenchUnfinishedBody()
            { }
            /// <summary>
            /// 员工类型所属车台
            /// </summary>
            public string TeamID
            {
                set;
                get;
            }
            /// <summary>
            /// 员工类型所属变动人
            /// </summary>
            public string UserID
            {
                set;
                get;
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string BTypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【载车单/按客户汇总的列表】查询实体
        /// </summary>
        public class Query_CarLoadBtypeSummary
        {
            public Query_CarLoadBtypeSummary()
            { }
            /// <summary>
            /// 单据开始日期
            /// </summary>
            public string BillBeginDate
            {
                set;
                get;
            }
            /// <summary>
            /// 单据结束日期
            /// </summary>
            public string BillEndDate
            {
                set;
                get;
            }

            /// <summary>
            /// 线路库
            /// </summary>
            public string LodeID { set; get; } = "";

            /// <summary>
            /// 仓库
            /// </summary>
            public string KTypeID { set; get; } = "";

            /// <summary>
            /// 事业部
            /// </summary>
            public string STypeID
            {
                // LodeID and KTypeID above default to "", but STypeID and BillStatus start as
                // null. GetNoLngLatBillListModel inherits all four, including those defaults.
                set;
                get;
            }
            /// <summary>
            /// -1全部 0等待配送 1配送中 2配送完成 3拒绝配送 4配送异常
            /// </summary>
            public string BillStatus
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 卫士工作台-用户可选择权限：事业部、业务员、库房、线路库等
        /// </summary>
        public class BelratorSelector
        {
            /// <summary>
            /// 后备登录时IsHouBei为true
            /// </summary>
            public string OnlyShowLimit { set; get; } = "";
            /// <summary>
            /// In this class OnlyShowLimit is a string defaulting to "", whereas the other selector
            /// models use a bool defaulting to false. Here it is tested as text.
            /// </summary>
            public BelratorSelector()
            { }
            /// <summary>
            /// 每页显示数量
            /// </summary>
            public int PageSize
            {
                // PageSize and Page have no initialiser in this class. A request that omits them
                // gives 0 for both, unlike the models that default to page 1 with 20 rows.
                set;
                get;
            }
            /// <summary>
            /// 页码
            /// </summary>
            public int Page
            {
                set;
                get;
            }

            /// <summary>
            /// “全部”的ID
            /// </summary>
            public string ParID { set; get; }

            /// <summary>
            /// 失去焦点得查询条件
            /// </summary>
            public string SearchStr { set; get; }

            /// <summary>
            /// 是否要获取数据
            /// </summary>
            public string IsOnlyData { set; get; }
        }


        /// <summary>
        /// 【 配送/配送单据列表】 请求数据
        /// </summary>
        public class GetDispatchBillSetDataModel
        {
            /// <summary>
            /// 配送单据类型 全部 配送计划单 配送送货单（出货单） 配送退货单
            /// </summary>
            public string DispatchBillType { set; get; }
            /// <summary>
            /// 分拣状态0全部1未分拣2已分拣3拒绝分拣
            /// </summary>
            public int DistributionState { set; get; } = 0;
            /// <summary>
            /// 配送状态0全部1已配送2未配送3拒绝配送
            /// </summary>
            public int DispathState { set; get; } = 0;
            /// <summary>
            /// 逾期状态0全部1未逾期2单据已逾期3进度已逾期
            /// </summary>
            public int OverdueState { set; get; } = 0;
            /// <summary>
            /// 掌控单据开始日期 yyyy-MM-dd
            /// </summary>
            public string DispatchGraspBeginDate { set; get; }
            /// <summary>
            /// 单据开始日期 yyyy-MM-dd
            /// </summary>
            public string BillDate_Begin { set; get; }

            /// <summary>
            /// 单据结束日期yyyy-MM-dd
            /// </summary>
            public string BillDate_End { set; get; }

            /// <summary>
            /// 配送开始日期 yyyy-MM-dd
            /// </summary>
            public string DispatchDate_Begin { set; get; }

            /// <summary>
            /// 配送结束日期 yyyy-MM-dd
            /// </summary>
            public string DispatchDate_End { set; get; }
            /// <summary>
            /// 逾期天数
            /// </summary>
            public string OverdueDay { set; get; }
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;


            /// <summary>
            /// 客户编码
            /// </summary>
            public string[] BtypeID
            {
                // The customer, salesperson and warehouse filters are arrays here. Null means the
                // filter was not sent, while an empty array is a separate value the reader must
                // treat on its own.
                set;
                get;
            }
            /// <summary>
            /// 业务员编码
            /// </summary>
            public string[] EtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 库房编码
            /// </summary>
            public string[] KtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 配送员编码
            /// </summary>
            public string DispatchUserID
            {
                set;
                get;
            }
            /// <summary>
            /// 单据编码模糊查询
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【 配送/配送单据列表】 请求数据
        /// </summary>
        public class GetDispatchBillSetDataModelN
        {
            /// <summary>
            /// In this variant the state fields are strings, while GetDispatchBillSetDataModel
            /// types them as int with 0 meaning all. Only CarLoadState starts as ""; the others
            /// start as null.
            /// </summary>
            public GetDispatchBillSetDataModelN()
            { }
            /// <summary>
            /// 单据类型 用于与多个表单联合查询 这个主要是用于销售开单、送货单转销售、直销订单的新原因收集
            /// </summary>
            public string[] BillType { set; get; }

            /// <summary>
            /// 车单状态 0全部，1未生成车单，2已分拣（已生成车单），3已拉车 4抢行出库单是1已分拣 5换出单抢行出库单是3已拉车
            /// </summary>
            public string CarLoadState { set; get; } = "";
            /// <summary>
            /// 配送状态0全部1已配送2未配送3拒绝配送
            /// </summary>
            public string DispathState { set; get; }
            /// <summary>
            /// 逾期状态0全部1未逾期2单据已逾期3进度已逾期
            /// </summary>
            public string OverdueState { set; get; }
            /// <summary>
            /// 退货状态0-全部1有退货商品2无退货商品
            /// </summary>
            public string GiveBackState { set; get; }
            /// <summary>
            /// 单据开始日期 yyyy-MM-dd
            /// </summary>
            public string BillDate_Begin { set; get; }

            /// <summary>
            /// 单据结束日期yyyy-MM-dd
            /// </summary>
            public string BillDate_End { set; get; }

            /// <summary>
            /// 配送开始日期 yyyy-MM-dd
            /// </summary>
            public string DispatchDate_Begin { set; get; }

            /// <summary>
            /// 配送结束日期 yyyy-MM-dd
            /// </summary>
            public string DispatchDate_End { set; get; }

            /// <summary>
            /// 逾期天数
            /// </summary>
            public string OverdueDay { set; get; }

            /// <summary>
            /// 客户编码
            /// </summary>
            public string[] BtypeID { set; get; }
            /// <summary>
            /// 业务员编码
            /// </summary>
            public string[] EtypeID { set; get; }
            /// <summary>
            /// 库房编码
            /// </summary>
            public string[] KtypeID { set; get; }

            /// <summary>
            /// 线路库
            /// </summary>
            public string LodeID{ set; get; }
            /// <summary>
            /// 配送员编码
            /// </summary>
            public string DispatchUserID
            {
                set;
                get;
            }

            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;

            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 单据编码模糊查询
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
            //搜索框搜索
            public string Abstract
            {
                // Each search text here (Abstract, Summary, Comment) pairs with a matching *State
                // flag. The text and its flag travel together.
                set;
                get;
            }
            //概要区分搜索框是否开启搜索
            public string AbstractState
            {
                set;
                get;
            }
            //摘要搜索框
            public string Summary
            {
                set;
                get;
            }
            //摘要区分搜索框是否开启搜索
            public string SummaryState
            {
                set;
                get;
            }
            //备注搜索框
            public string Comment
            {
                set;
                get;
            }
            //备注区分搜索框是否开启搜索
            public string CommentState
            {
                set;
                get;
            }
            /// <summary>
            /// 筛选区分是否点击筛选
            /// </summary>
            public string From { set; get; }
            /// <summary>
            /// 区分  前端是否选择显示字段
            /// </summary>
            public string colshow { set; get; }
        }

        /// <summary>
        /// 检查配送部分信息
        /// </summary>
        public class CheckDispatchBillInfo
        {
            public CheckDispatchBillInfo()
            { }
            /// <summary>
            /// 配送单据系统ID
            /// </summary>
            public string Vchcode
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据对应的车单ID
            /// </summary>
            public string CarLoadBillID
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据类型编码
            /// </summary>
            public string BillTypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据类型
            /// </summary>
            public string BillType
            {
                set;
                get;
            }
            /// <summary>
            /// 订单类型：0全部1出库单和退货单2转换单3出货单4退货单5抢行受入单6调拨单
            /// </summary>
            public string AccountBill { set; get; }

            /// <summary>
            /// 配送单据编号
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
            /// <summary>
            /// 业务员代码
            /// </summary>
            public string EtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 事业部
            /// </summary>
            public string StypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 仓库代码
            /// </summary>
            public string KtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 送货优先级
            /// </summary>
            public string Priority
            {
                set;
                get;
            }
            /// <summary>
            /// 体积
            /// </summary>
            public string Volume
            {
                set;
                get;
            }
            /// <summary>
            /// 重量
            /// </summary>
            public string Weight
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【配送/设置】 请求数据
        /// </summary>
        public class SetDispatchInfo
        {
            public SetDispatchInfo()
            { }
            /// <summary>
            /// 配送单据信息
            /// </summary>
            public List<CheckDispatchBillInfo> CheckData
            {
                // CheckData is not initialised, so it may arrive null as well as empty.
                set;
                get;
            }
            /// <summary>
            /// 配送日期
            /// </summary>
            public string DispatchDate
            {
                set;
                get;
            }
            /// <summary>
            /// 配送人员
            /// </summary>
            public string DispatchUserID
            {
                set;
                get;
            }
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { set; get; }
        }

        /// <summary>
        /// 【销售分析/商品销售】 请求数据
        /// </summary>
        public class GetPtypeSaleDataModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 查询类型： YWY-按业务员汇总 HHZ-按货号柜汇总 KH-按客户汇总 SP-按商品汇总
            /// </summary>
            public string Type { set; get; }
            /// <summary>
            /// 父节点
            /// </summary>
            public string ParID { set; get; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string Date_Begin { set; get; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string Date_End { set; get; }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string BtypeID { set; get; }
            /// <summary>
            /// 业务员编码
            /// </summary>
            public string UserID { set; get; }
            /// <summary>
            ///点击的业务员编码
            /// </summary>
            public string ClickUserID { set; get; }
            /// <summary>
            /// 线路库ID
            /// </summary>
            public string LodeID { set; get; }
        }
        /// <summary>
        /// 【销售分析/取得业务员列表】 请求数据
        /// </summary>
        public class GetSalesmanListModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 查询名称
            /// </summary>
            public string SalesmanName { set; get; }
        }
        /// <summary>
        /// 【销售分析/线路查询】 请求数据
        /// </summary>
        public class GetLineListModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 业务员
            /// </summary>
            public string ETypeID { set; get; }
            /// <summary>
            /// 线路编码
            /// </summary>
            public string LineCode { set; get; }
            /// <summary>
            /// 线路名称
            /// </summary>
            public string LineName { set; get; }
        }
        /// <summary>
        /// 【销售分析/维护线路】 请求数据
        /// </summary>
        public class HandleLineInfoModel
        {
            /// <summary>
            /// 修改使用，其他为空
            /// </summary>
            public string Num { set; get; }
            /// <summary>
            /// 线路编码
            /// </summary>
            public string LineCode { set; get; }
            /// <summary>
            /// 线路名称
            /// </summary>
            public string LineName { set; get; }
            /// <summary>
            /// 线路颜色
            /// </summary>
            public string LineColor { set; get; }
            /// <summary>
            /// 备注
            /// </summary>
            public string LineComment { set; get; }
        }
        /// <summary>
        /// 【销售分析/线路客户查询】 请求数据
        /// </summary>
        public class GetLineBtypeDataModel
        {
            /// <summary>
            /// 线路编码
            /// </summary>
            public string LodeID { set; get; }
            /// <summary>
            /// 筛选框内容
            /// </summary>
            public string Search { set; get; }
        }
        /// <summary>
        /// 【销售分析/线路保存客户】 请求数据
        /// </summary>
        public class SaveBtypeUnderLine
        {
            /// <summary>
            /// 线路编码
            /// </summary>
            public string LodeID { set; get; }
            /// <summary>
            /// 客户参数
            /// </summary>
            public List<BtypeUnderLine> BtypeList
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【销售分析/保存所选客户】 请求数据
        /// </summary>
        public class BtypeUnderLine
        {
            /// <summary>
            /// 展示行次
            /// </summary>
            public int Index { set; get; }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string BtypeID { set; get; }
        }

        /// <summary>
        /// 【销售分析/线路导入】 返回值
        /// </summary>
        public class LodeTemplateImportExcelModel
        {
            /// <summary>
            /// 导入的结果
            /// </summary>
            public List<LodeResultModel> result { get; set; } = new List<LodeResultModel>();
        }
        /// <summary>
        /// 【销售分析/线路导入】 （子返回值）
        /// </summary>
        public class LodeResultModel
        {
            public LodeResultModel()
            { }
            /// <summary>
            /// 序号
            /// </summary>
            public int Num
            {
                get;
                set;
            }
            /// <summary>
            /// 线路编码
            /// </summary>
            public string LodeCode
            {
                get;
                set;
            }
            /// <summary>
            /// 线路名称
            /// </summary>
            public string LodeName
            {
                get;
                set;
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string BtypeCode
            {
                get;
                set;
            }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BtypeName
            {
                get;
                set;
            }
        }
        /// <summary>
        /// 【销售分析/查询线路已选客户】 请求数据
        /// </summary>
        public class BTypeByLineModel
        {
            /// <summary>
            /// 线路编码
            /// </summary>
            public string LodeID { set; get; }
            /// <summary>
            /// 客户归属业务员
            /// </summary>
            public string ETypeID { set; get; }
            /// <summary>
            /// 查询条件
            /// </summary>
            public string Search { set; get; }
            /// <summary>
            /// 客户编码条件
            /// </summary>
            public string BUserCode { set; get; }
            /// <summary>
            /// 客户名称条件
            /// </summary>
            public string BFullName { set; get; }
            /// <summary>
            /// 客户地址条件
            /// </summary>
            public string Address { set; get; }
        }

        /// <summary>
        /// 【客户通/基础设置/初始化客户通基础数据】 请求数据
        /// </summary>
        public class InitKHTBaseInfoRightModel
        {
            /// <summary>
            /// 客户通用户id
            /// </summary>
            public string KHTUserID { set; get; }
            /// <summary>
            /// 点击返回时传：back
            /// </summary>
            public string From { set; get; }
        }
        /// <summary>
        /// 客户通---关联基础资料---线路--返回实体
        /// </summary>
        public class GetRightInfoSelectListModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;

            /// <summary>
            /// 业务员
            /// </summary>
            public string Type { set; get; }
            /// <summary>
            /// ParID为空，查询父节点 ParID有值，则查询该父节点下的子节点及自身节点
            /// </summary>
            public string ParID { set; get; }

            /// <summary>
            /// 是否只显示用户关联的数据
            /// </summary>
            public bool OnlyShowLimit { set; get; } = false;

            /// <summary>
            /// 内容
            /// </summary>
            public string Etypeid { set; get; }

            /// <summary>
            /// 查询条件
            /// </summary>
            public string SearchValue { set; get; }
        }
        /// <summary>
        /// 【权限设置/授权作业】 请求数据
        /// </summary>
        public class GetBelratorUserRightPathModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 共工用户id
            /// </summary>
            public string LoginID { set; get; }
            /// <summary>
            /// 权限类型
            /// </summary>
            public string Type { set; get; }
        }
        /// <summary>
        /// 【权限设置/保存授权信息】 请求数据
        /// </summary>
        public class HandleUserRightModel
        {
            /// <summary>
            /// 权限类型
            /// </summary>
            public string Type { set; get; }
            /// <summary>
            /// 共工用户id
            /// </summary>
            public string LoginID { set; get; }
            /// <summary>
            /// 权限条件id
            /// </summary>
            public string TypeID { set; get; }
            /// <summary>
            /// 0或者1
            /// </summary>
            public string RState { set; get; }
        }

        /// <summary>
        /// 【拖货/库存-送达方201】仓库表查询实体
        /// </summary>
        public class GetKtypeInfoListModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 事业部
            /// </summary>
            public string StypeID { set; get; }
            /// <summary>
            /// 查询条件
            /// </summary>
            public string Ktype { set; get; }
            /// <summary>
            /// 状态 启用0 不启用1
            /// </summary>
            public string StateID { set; get; }
        }
        /// <summary>
        /// 【拖货/库存-送达方201】保存仓库经纬度
        /// </summary>
        public class SetBelrator_StockExtendInfoModel
        {
            /// <summary>
            /// 仓库
            /// </summary>
            public string KtypeID { set; get; }
            /// <summary>
            /// 经度
            /// </summary>
            public string Longitude { set; get; }
            /// <summary>
            /// 纬度
            /// </summary>
            public string Latitude { set; get; }
        }


        /// <summary>
        /// 【客户通/拖货/取得线路下无份纬度的单据列表】客户编码查询条件
        /// </summary>
        public class GetNoLngLatBillListModel : Web_Query.Query_CarLoadBtypeSummary
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 配送单据类型：sale-销售开单 salechange-送货单转销售 orderresale-直销订单
            /// </summary>
            public string DispatchBillType
            {
                // This class also inherits the bill date range, LodeID, KTypeID, STypeID and
                // BillStatus from Query_CarLoadBtypeSummary, so it carries both those filters and
                // paging.
                set;
                get;
            }
            /// <summary>
            /// 已经勾选了的车单vchcode
            /// </summary>
            public string[] CheckedVchcode
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 【拖货/经纬度设置】 参数
        /// </summary>
        public class UpdateBelratorLatitudeModel
        {
            /// <summary>
            /// 客户编码
            /// </summary>
            public string BTypeID
            {
                set;
                get;
            }

            /// <summary>
            /// 经度
            /// </summary>
            public decimal Longitude
            {
                // The coordinates are decimal here, unlike the string coordinates used elsewhere.
                // An absent value reads as 0 rather than null, so 0 cannot be told apart from "not
                // sent".
                set;
                get;
            }

            /// <summary>
            /// 纬度
            /// </summary>
            public decimal Latitude
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【用户类型/配送员】 请求数据
        /// </summary>
        public class GetDispatchTeamModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 用户类型
            /// </summary>
            public string TeamID { set; get; }
            /// <summary>
            /// 配送员姓名 模糊查询
            /// </summary>
            public string DispatchUser { set; get; }
        }

        /// <summary>
        /// 【用户类型/添加配送员列表】 请求数据
        /// </summary>
        public class GetAddDispatchUserListModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 模糊查询条件
            /// </summary>
            public string SearchValue { set; get; }
            /// <summary>
            /// 查询当前类型的成员中的配送员
            /// </summary>
            public string TeamID { set; get; }
        }
        /// <summary>
        /// 【用户类型/保存要添加的配送员】 请求数据
        /// </summary>
        public class SaveDispatchUserModel
        {
            /// <summary>
            /// 请求参数
            /// </summary>
            public string[] UserID
            {
                set;
                get;
            }
            /// <summary>
            /// 请求参数
            /// </summary>
            public string TeamID
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【分拣/设置停止分拣原因】 请求数据
        /// </summary>
        public class GetDispatchStopReason
        {
            /// <summary>
            /// 查询
            /// </summary>
            public string Type { set; get; }
            /// <summary>
            /// 分拣# 配送@
            /// </summary>
            public string SysID { set; get; }
            /// <summary>
            /// 原因  修改需要多传
            /// </summary>
            public string ReasonTitle { set; get; }
            /// <summary>
            /// 必填  修改需要多传
            /// </summary>
            public string MustInput { set; get; }
        }
        /// <summary>
        /// 【分拣/设置停止分拣原因列表，用于下拉框选择】 请求数据
        /// </summary>
        public class DispatchStopReason
        {
            /// <summary>
            /// Page and PageSize have no initialiser here and default to 0. ReasonTitle starts as
            /// "", so an unset search reads as empty rather than null.
            /// </summary>
            public DispatchStopReason()
            { }
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; }
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; }

            /// <summary>
            /// 原因搜索框
            /// </summary>
            public string ReasonTitle { set; get; } = "";
        }
        /// <summary>
        /// 【分拣/设置的配送单据】 请求数据
        /// </summary>
        public class CheckedDispatchBillModel
        {
            public CheckedDispatchBillModel()
            { }
            /// <summary>
            /// 配送单据系统ID
            /// </summary>
            public string Vchcode
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据类型
            /// </summary>
            public string BillType
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据类型编码
            /// </summary>
            public string BillTypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据编号
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
            /// <summary>
            /// 业务员代码
            /// </summary>
            public string EtypeID
            {
                set;
                get;
            }

        }

        /// <summary>
        /// 【分拣/设置完成配送时使用】 请求数据
        /// </summary>
        public class CompleteDispatchBillModel
        {
            public CompleteDispatchBillModel()
            { }
            /// <summary>
            /// 配送人员编码
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string DispatchUserID
            {
                // ConvertEmptyStringToNull = false makes MVC binding keep an empty posted value as
                // "" instead of turning it into null. Only the three fields carrying this
                // attribute behave this way.
                set;
                get;
            }
            /// <summary>
            /// 配送人姓名
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string DispatchUserName
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据对应的车单系统自动增长ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string CarLoadBillID
            {
                set;
                get;
            }
            /// <summary>
            /// 车单单据相关：订单类型标记
            /// </summary>
            public string BillType
            {
                // BillType and the fields below it lack the attribute, so an empty posted value
                // for them binds as null.
                set;
                get;
            }
            /// <summary>
            /// 订单类型：0全部1出库单和退货单2转换单3出货单4退货单5抢行受入单6调拨单
            /// </summary>
            public string BillTypeID { set; get; }
            /// <summary>
            /// 系统ID
            /// </summary>
            public string Vchcode
            {
                set;
                get;
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string BTypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { set; get; }
            /// <summary>
            /// 单据编码
            /// </summary>
            public string BillCode { set; get; }
        }

        /// <summary>
        /// 【分拣/设置停止分拣】 请求数据
        /// </summary>
        public class SaveStopDispatchModel
        {
            public SaveStopDispatchModel()
            { }
            /// <summary>
            /// 配送单据相关信息
            /// </summary>
            public List<CheckedDispatchBillModel> CheckData
            {
                set;
                get;
            }
            /// <summary>
            /// 停止分拣原因
            /// </summary>
            public string Reason
            {
                set;
                get;
            }
            /// <summary>
            /// 请求主体：备注Comment
            /// </summary>
            public string Comment
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【工作台/待出车列表点击配送生成载车单】 请求数据
        /// </summary>
        public class CreateCarLoadBillIndexModel
        {
            public CreateCarLoadBillIndexModel()
            { }

            /// <summary>
            /// 勾选的配送单据
            /// </summary>
            public List<CheckDispatchBillInfo> CheckData
            {
                set;
                get;
            }
            /// <summary>
            /// 地图显示逆否：地址名称
            /// </summary>
            public string AddressName
            {
                set;
                get;
            }
            /// <summary>
            /// 地图显示逆否：地址
            /// </summary>
            public string Address
            {
                set;
                get;
            }
            /// <summary>
            /// 地图显示逆否：经度
            /// </summary>
            public string Longitude
            {
                set;
                get;
            }
            /// <summary>
            /// 地图显示逆否：纬度
            /// </summary>
            public string Latitude
            {
                set;
                get;
            }

        }

        /// <summary>
        /// 【工作台/待出车列表点击配送生成载车单/生成载车单的主体数据】 请求数据
        /// </summary>
        public class CreateCarLoad
        {
            public CreateCarLoad()
            { }
            /// <summary>
            /// 配送单据类型
            /// </summary>
            public string BillType
            {
                set;
                get;
            }
            /// <summary>
            /// 订单类型：0全部1出库单和退货单2转换单3出货单4退货单5抢行受入单6调拨单
            /// </summary>
            public string BillTypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 单据类型：0全部，1出库单，2出货单，5抢行受入单，6调拨单
            /// </summary>
            public string AccountBill { set; get; }
            /// <summary>
            /// 仓库代码
            /// </summary>
            public string KtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 送货优先级
            /// </summary>
            public string Priority
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据信息
            /// </summary>
            public List<CreateCarLoadPriority> BillInfo
            {
                set;
                get;
            }
            /// <summary>
            /// 事业部编码
            /// </summary>
            public string StypeID { set; get; } = "";
        }
        /// <summary>
        /// 【工作台/待出车列表点击配送生成载车单/生成载车单的商品明细数据】 请求数据
        /// </summary>
        public class CreateCarLoadPriority
        {
            public CreateCarLoadPriority()
            { }
            /// <summary>
            /// 配送单据类型
            /// </summary>
            public string Vchcode
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据类型
            /// </summary>
            public string BillType
            {
                set;
                get;
            }
            /// <summary>
            /// 订单类型：0全部1出库单和退货单2转换单3出货单4退货单5抢行受入单6调拨单
            /// </summary>
            public string BillTypeID { set; get; }
            /// <summary>
            /// 优先级
            /// </summary>
            public string Priority
            {
                set;
                get;
            }
            /// <summary>
            /// 体积
            /// </summary>
            public string Volume
            {
                set;
                get;
            }
            /// <summary>
            /// 重量
            /// </summary>
            public string Weight
            {
                set;
                get;
            }
            /// <summary>
            /// 单据类型：0全部，1出库单，2出货单，5抢行受入单，6调拨单
            /// </summary>
            public string AccountBill { set; get; }
        }
        /// <summary>
        /// 【工作台/待分拣列表点击派车】 请求数据
        /// </summary>
        public class SaveDispatchCarModel
        {
            public SaveDispatchCarModel()
            { }
            /// <summary>
            /// 选择的配送单据
            /// </summary>
            public List<CheckDispatchBillInfo> CheckData
            {
                set;
                get;
            }
            /// <summary>
            /// 选择的车辆
            /// </summary>
            public string CheckedCarID
            {
                set;
                get;
            }
        }

        /// <summary>
        /// 【载车单/修改配送单据中可编辑的部分】 请求数据
        /// </summary>
        public class EditBelratorCarLoadBillDataModel
        {
            public EditBelratorCarLoadBillDataModel()
            { }
            /// <summary>
            /// 配送单据VCHCODE
            /// </summary>
            public string Vchcode
            {
                set;
                get;
            }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType
            {
                set;
                get;
            }
            /// <summary>
            /// 配送单据类型编码
            /// </summary>
            public string BillTypeID
            {
                set;
                get;
            }
            public string Priority
            {
                set;
                get;
            }
            public string BillCode
            {
                set;
                get;
            }
            public string BillDate
            {
                set;
                get;
            }
            public string KtypeID
            {
                set;
                get;
            }
            public string EtypeID
            {
                set;
                get;
            }
            public string BtypeID
            {
                set;
                get;
            }
            public string Address
            {
                set;
                get;
            }
            public string Volume
            {
                set;
                get;
            }
            public string Weight
            {
                set;
                get;
            }
            public string Explain
            {
                set;
                get;
            }
            public string Comment
            {
                set;
                get;
            }
            /// <summary>
            /// 订单类型：0全部1出库单和退货单2转换单3出货单4退货单5抢行受入单6调拨单
            /// </summary>
            public string AccountBill { set; get; }
        }

        /// <summary>
        /// 【载车单/完成出车单】 请求数据
        /// </summary>
        public class CompleteDispatchCarLoadModel
        {
            public CompleteDispatchCarLoadModel()
            { }
            /// <summary>
            /// 载车单系统自动增长ID
            /// </summary>
            public string[] CarLoadBillID
            {
                // This takes several car-load IDs at once, so one request can complete many bills.
                // The array may also arrive null or empty.
                set;
                get;
            }
        }
        /// <summary>
        /// 【载车单/根据配送单据取得车辆列表】 返回参数
        /// </summary>
        public class GetCarInfoForDispatchModel
        {
            public GetCarInfoForDispatchModel()
            { }
            /// <summary>
            /// 优先级体积
            /// </summary>
            public string Volume { set; get; } = "0.000000";
            /// <summary>
            /// 优先级重量
            /// </summary>
            public string Weight { set; get; } = "0.000000";

            /// <summary>
            /// 已选择的车辆数量
            /// </summary>
            public int SelectQty { set; get; } = 1;
        }
        /// <summary>
        /// 【载车单/出车单列表导出Excel】 请求数据
        /// </summary>
        public class CarLoadBillIndexExcel
        {
            public CarLoadBillIndexExcel()
            { }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string begindate
            {
                // These lowercase fields mirror the filters of Query_CarLoadBillIndex. When a
                // filter is added to one class, add it to the other as well.
                set;
                get;
            }

            /// <summary>
            /// 结束日期
            /// </summary>
            public string enddate
            {
                set;
                get;
            }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string ktypeid
            {
                set;
                get;
            }
            /// <summary>
            /// 单据编号
            /// </summary>
            public string billcode
            {
                set;
                get;
            }
            /// <summary>
            /// 线路库代码
            /// </summary>
            public string lodeid
            {
                set;
                get;
            }
            /// <summary>
            /// 分拣状态 0-全部 1-未分拣 2-已分拣
            /// </summary>
            public string distributestate
            {
                set;
                get;
            }
            /// <summary>
            /// 完成配送状态 0-全部 1-未配送 2-已配送
            /// </summary>
            public string dispatchstate
            {
                set;
                get;
            }
            /// <summary>
            /// 配送车辆
            /// </summary>
            public string carid
            {
                set;
                get;
            }
            /// <summary>
            /// 配送人员
            /// </summary>
            public string dispatchuserid
            {
                set;
                get;
            }
            /// <summary>
            /// 装卸工
            /// </summary>
            public string dischargeruserids
            {
                set;
                get;
            }
            /// <summary>
            /// 配送时间-开始
            /// </summary>
            public string dispatchbegindate
            {
                set;
                get;
            }
            /// <summary>
            /// 配送时间-结束
            /// </summary>
            public string dispatchenddate
            {
                set;
                get;
            }
            /// <summary>
            /// 是否抢行销换订单的车单 0全部 1换出单 2被换出单
            /// </summary>
            public string isgraspsamemove
            {
                set;
                get;
            }
            /// <summary>
            /// 区分查询列的filter
            /// </summary>
            public string colshow
            {
                set;
                get;
            }
            /// <summary>
            /// page and pageSize have no initialiser here, so an omitted value binds as 0.
            /// </summary>
            public int page
            {
                set;
                get;
            }
            public int pageSize
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【工作台统计/单据完成进度详情的列表】 请求数据
        /// </summary>
        public class DispatchPercentageList
        {
            public DispatchPercentageList()
            { }
            /// <summary>
            /// 掌控配送开始日期
            /// </summary>
            public string DispatchDate_Begin
            {
                set;
                get;
            }
            /// <summary>
            /// 掌控配送结束日期
            /// </summary>
            public string DispatchDate_End
            {
                set;
                get;
            }
            /// <summary>
            /// 配送人员
            /// </summary>
            public string DispatchUserID
            {
                set;
                get;
            }
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page
            {
                // Page and PageSize default to 0 here, not to 1 and 20 as in the other list
                // models.
                set;
                get;
            }
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【小助手/工作台统计/按配送要货统计报表】 请求数据
        /// </summary>
        public class GetWltDataBoardByDeliveryReportModel
        {
            /// <summary>
            /// 数量保留小数点位数
            /// </summary>
            public int QtyPoint { set; get; } = 0;
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 单据开始日期
            /// </summary>
            public string BillDate_Begin
            {
                set;
                get;
            }
            /// <summary>
            /// 单据结束日期
            /// </summary>
            public string BillDate_End
            {
                set;
                get;
            }
            /// <summary>
            /// 配送开始日期
            /// </summary>
            public string DeliveryDate_Begin
            {
                set;
                get;
            }
            /// <summary>
            /// 配送结束日期
            /// </summary>
            public string DeliveryDate_End
            {
                set;
                get;
            }
            /// <summary>
            /// 配送人员
            /// </summary>
            public string DeliveryUserID
            {
                set;
                get;
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string[] BtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 单据编码模糊查询
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
            /// <summary>
            /// 事业部
            /// </summary>
            public string StypeID
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【小助手/工作台统计/按配送汇总统计报表】 请求数据
        /// </summary>
        public class GetWltDataBoardByDispatchReportModel
        {
            /// <summary>
            /// 数量保留小数点位数
            /// </summary>
            public int QtyPoint { set; get; } = 0;
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 单据开始日期
            /// </summary>
            public string BillDate_Begin
            {
                set;
                get;
            }
            /// <summary>
            /// 单据结束日期
            /// </summary>
            public string BillDate_End
            {
                set;
                get;
            }
            /// <summary>
            /// 配送开始日期
            /// </summary>
            public string DispatchDate_Begin
            {
                set;
                get;
            }
            /// <summary>
            /// 配送结束日期
            /// </summary>
            public string DispatchDate_End
            {
                set;
                get;
            }
            /// <summary>
            /// 配送人员
            /// </summary>
            public string DispatchUserID
            {
                set;
                get;
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string[] BtypeID
            {
                set;
                get;
            }
            /// <summary>
            /// 单据编码模糊查询
            /// </summary>
            public string BillCode
            {
                set;
                get;
            }
            /// <summary>
            /// 事业部
            /// </summary>
            public string StypeID
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【商城注册】 请求数据
        /// </summary>
        public class RegisterInfoModel
        {
            public RegisterInfoModel()
            { }
            /// <summary>
            /// 注册版本：不为空【秒批注册系统】【商城】
            /// </summary>
            public string EditionCode { set; get; }
            /// <summary>
            /// 注册方式（PeiSong配送注册;TastePrice秒批注册）
            /// </summary>
            public string RegTypeID { set; get; }
            /// <summary>
            /// 分销商备案码
            /// </summary>
            public string DesCode
            {
                set;
                get;
            }
            /// <summary>
            /// 公司名称
            /// </summary>
            public string Company
            {
                set;
                get;
            }
            /// <summary>
            /// 联系人姓名
            /// </summary>
            public string Person
            {
                set;
                get;
            }
            /// <summary>
            /// 手机号传共工
            /// </summary>
            public string Mobile
            {
                set;
                get;
            }
            /// <summary>
            /// 省份
            /// </summary>
            public string ProName
            {
                set;
                get;
            }
            /// <summary>
            /// 地市
            /// </summary>
            public string CityName
            {
                set;
                get;
            }
            /// <summary>
            /// 收费方式
            /// </summary>
            public string PayType
            {
                set;
                get;
            }
        }
        /// <summary>
        /// 【提交回退到保存操作】 请求数据
        /// </summary>
        public class SubmitBSBillBackModel
        {
            public SubmitBSBillBackModel()
            { }
            /// <summary>
            /// 单据编码 （非必传）
            /// </summary>
            public string BillCode { set; get; }
            /// <summary>
            /// 保存来的单据SYSID （非必传）
            /// </summary>
            public string BillID { set; get; }
            /// <summary>
            /// 单据类型 （非必传）
            /// JH  "进货单", 
            /// SH  "送货单", 
            /// ST  "送货单转进货单",  
            /// OS  "直进订单", 
            /// XH  "销售开单",  
            /// ZX  "送货单转销售",  
            /// OX  "直销订单",  
            /// TH  "退货单", 
            /// TT  "送货单转退货单", 
            /// OT  "直退订单"  
            /// </summary>
            public string BillType { set; get; }
            /// <summary>
            /// 登录工号 必传
            /// </summary>
            public string LoginID
            {
                // The summaries mark LoginID and DBName as required, but nothing in this class
                // enforces that. An omitted value arrives as null.
                set;
                get;
            }
            /// <summary>
            /// 账套编号 必传
            /// </summary>
            public string DBName
            {
                set;
                get;
            }
            /// <summary>
            /// 版本名称 非必传
            /// </summary>
            public string EditionName { get; set; }
        }

        /// <summary>
        /// 【标签设置】 请求数据
        /// </summary>
        public class GetPtypeTagListModel
        {
            public GetPtypeTagListModel()
            { }
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 查询条件 商品编码/货品名称
            /// </summary>
            public string SearchValue { set; get; }
            /// <summary>
            /// 标签类型
            /// </summary>
            public string TagType { set; get; } = "";
        }

        /// <summary>
        /// 【标签设置/批量设置】 请求数据
        /// </summary>
        public class SaveTagSettingModel
        {
            public SaveTagSettingModel()
            { }
            /// <summary>
            /// 需修改的商品ID列表
            /// </summary>
            public string PtypeIDs { set; get; }
            /// <summary>
            /// 要修改成的小助手标签ID
            /// </summary>
            public string WltTagID { set; get; }
            /// <summary>
            /// 要修改成的客户通标签ID
            /// </summary>
            public string KhtTagID { set; get; }
            /// <summary>
            /// 账套编号 必传
            /// </summary>
            public string DBName
            {
                // DBName is marked as required in its summary only. No check here rejects a null
                // value.
                set;
                get;
            }
        }
        //=======================右侧操作==begin===============================
        /// <summary>
        /// 客户通---关联基础资料---右侧操作根据客户通用户Id查询关联的权限返回实体
        /// </summary>
        public class GetKHTRightInfoSelectListModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 事业部、仓库、品牌、标签为空，查询父节点 反之则查询该父节点下的子节点及自身节点
            /// </summary>
            public string ParID { set; get; }

            /// <summary>
            /// 是否查询Limit（后备登录时为true）
            /// </summary>
            public bool OnlyShowLimit { set; get; } = false;
            /// <summary>
            /// 客户通用户Id
            /// </summary>
            public string KHTUserID { set; get; }

            /// <summary>
            /// 查询条件
            /// </summary>
            public string SearchValue { set; get; }
        }
        /// <summary>
        /// 客户通---关联基础资料---右侧操作---保存权限设置
        /// </summary>
        public class HandleKhtRightModel
        {
            /// <summary>
            /// 关联数据模块：事业部=SalesUnit、仓库=Stock、品牌=PtypeBrandID、标签=Tag
            /// </summary>
            public string Type { set; get; }
            /// <summary>
            /// 类型ID
            /// </summary>
            public string PtypeID { set; get; }
            /// <summary>
            /// 客户通用户id
            /// </summary>
            public string KHTUserID { set; get; }

            /// <summary>
            /// 小助手：UserLimit、客户通：KhtUserLimit
            /// </summary>
            public string From { set; get; } = "";
        }

        /// <summary>
        /// 客户通关联基础资料-右侧操作-Limit
        /// </summary>
        public class GetBelratorKhtRightListModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;

            /// <summary>
            /// 客户通用户id
            /// </summary>
            public string KHTUserID { set; get; }
        }
        //=======================右侧操作==end===============================

        /// <summary>
        /// 【客户通/库存/商品库存最小规格操作/商品列表】 请求数据
        /// </summary>
        public class GetKhtPtypeStockStandardModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;

            /// <summary>
            /// 账套
            /// </summary>
            public string SearchValue { set; get; }
        }
        /// <summary>
        /// 【客户通/库存】 请求数据
        /// </summary>
        public class GetKhtStockSelectListModel
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int Page { set; get; } = 1;
            /// <summary>
            /// 每页数量
            /// </summary>
            public int PageSize { set; get; } = 20;
            /// <summary>
            /// 仓库父节点
            /// </summary>
            public string ParID { set; get; }

            /// <summary>
            /// 是否查询Limit（后备登录时为true）
            /// </summary>
            public bool OnlyShowLimit { set; get; } = false;

            /// <summary>
            /// 查询条件
            /// </summary>
            public string SearchValue { set; get; }
        }
        /// <summary>
        /// 【客户通/库存/设置单位库存】 请求数据
        /// </summary>
        public class SaveStockSituationDataPtypeModel
        {
            /// <summary>
            /// 本条数据真实PtypeID
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 账套的PtypeID
            /// </summary>
            public string Rec { get; set; }
            /// <summary>
            /// 修改后的实际库存
            /// </summary>
            public string Value { get; set; }
        }

        /// <summary>
        /// 【客户通/货品图片上传】 请求数据
        /// </summary>
        public class FileData
        {
            /// <summary>
            /// 操作类型ADD：新增 EDIT：修改
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 表SysID ADD时传空EDIT时传对应的SysID
            /// </summary>
            public string SysID { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 用户传来文件的base64
            /// </summary>
            public string File { get; set; }
            /// <summary>
            /// 用于传给客户端展示的图片网络地址
            /// </summary>
            public string ImageUrl { get; set; }
            /// <summary>
            ///  排序，暂时不用
            /// </summary>
            public int SortNum { get; set; }
        }

        /// <summary>
        /// 【客户通/货品图片上传】 返回参数
        /// </summary>
        public class ReturnKhtPtypeUrl
        {
            /// <summary>
            /// 表SysID ADD时传空EDIT时传对应的SysID
            /// </summary>
            public string SysID { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 用于传给客户端展示的图片网络地址
            /// </summary>
            public string ImageUrl { get; set; }
            /// <summary>
            ///  排序，暂时不用
            /// </summary>
            public int SortNum { get; set; }
        }
    }
}
