/*
 * Holds the request and query shapes that the web endpoints bind their input to. Every shape is a
 * plain property bag nested inside Web_Query. Most filters, dates, states and even counts are
 * strings that start as null. Paging differs by class: ints defaulting to 1 and 20, ints with no
 * initialiser (so 0), or text. Many classes pair a property with a differently cased alias whose
 * getter and setter forward to it, so both names share one value. Besides those aliases, three
 * methods do work: GetDataOrderType returns the bill type, ToInt reads a named property as an int
 * by reflection, and Validate caps PageSize at a limit.
 */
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
            /// <summary>
            /// Every property of Query_BillCheck is a string with no initialiser, and this
            /// constructor sets nothing. A fresh instance therefore holds null in each field until
            /// binding or code fills it. A reader has to treat null as "filter not sent" for every
            /// one of them, because no field here carries a default.
            /// </summary>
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
                // BillDate_Begin and BillDate_End are two unrelated strings. Nothing here checks
                // that the begin value comes before the end value, so a reversed or half-filled
                // range reaches the reader exactly as sent.
                set;
                get;
            }
            /// <summary>
            /// 上传时间-开始
            /// </summary>
            public string Update_Begin
            {
                // The upload-time range (Update_Begin, Update_End) is independent of the bill-date
                // range. Both pairs can be filled in one request, and nothing in this class links
                // them or prefers one over the other.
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
                // BillState is free text with no list of allowed values declared here. Any meaning
                // given to a particular state string lives in the code that reads this object.
                set;
                get;
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string Btypeid
            {
                // Btypeid, KtypeID and ETypeID each hold one code as a single string.
                // GetDispatchBillSetDataModel uses arrays for the same kinds of filter, but this
                // query can carry at most one customer, one warehouse and one salesperson.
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
                // BillCode is one string. Whether it is matched exactly or as a fragment is
                // decided by the reader, not here.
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
            /// <summary>
            /// StartDate/EndDate, CheckStartDate/CheckEndDate, BillDate1/BillDate2, BDate/EDate and
            /// StartTime/EndTime are further date pairs. None of them shares storage with
            /// BillDate_Begin/BillDate_End or with each other, so each value is read only under the
            /// name it was sent with.
            /// </summary>
            public string StartDate { get; set; }
            public string EndDate { get; set; }
            public string CheckStartDate { get; set; }
            public string CheckEndDate { get; set; }
            /// <summary>
            /// KeyWord, companyName and ImportCompany are separate strings. A value placed in one
            /// does not show up in BillCode, Btypeid or any other filter above.
            /// </summary>
            public string KeyWord { get; set; }
            public string companyName { get; set; }
            public string ImportCompany { get; set; }
            public string EndCountry { get; set; }
            public string Goal { get; set; }
            /// <summary>
            /// ShowColumns is one string, not a list. More than one column name can reach the
            /// reader only when packed into that single text value.
            /// </summary>
            public string ShowColumns { get; set; }
            public string BillDate1 { get; set; }
            public string BillDate2 { get; set; }
            /// <summary>
            /// Ctype1, Ctype2 and the later Ctype are three independent strings. Setting Ctype
            /// leaves the numbered pair null, and the reverse holds too.
            /// </summary>
            public string Ctype1 { get; set; }
            public string Ctype2 { get; set; }
            public string BillNo { get; set; }
            public string PartID { get; set; }
            public string ProductID { get; set; }
            public string IRowID { get; set; }
            public string ISalesID { get; set; }
            public string Ctype { get; set; }
            public string BDate { get; set; }
            public string EDate { get; set; }
            public string Supplier { get; set; }
            public string cVenCode { get; set; }
            public string cVenName { get; set; }
            public string cPersonCode { get; set; }
            public string Docode { get; set; }
            public string cInvCode { get; set; }
            public string Contract { get; set; }
            public string Stade { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            /// <summary>
            /// Only RecipientApplyTime comes as a pair, with a 1 and a 2 field. SupplierApplyTime1,
            /// ReferenceApplyTime1, AssessmentTime1 and ConfirmTime1 have no matching second field,
            /// so each of those carries a single value.
            /// </summary>
            public string RecipientApplyTime1 { get; set; }
            public string RecipientApplyTime2 { get; set; }
            public string OrderCode { get; set; }
            public string SupplierApplyTime1 { get; set; }
            public string ReferenceApplyTime1 { get; set; }
            public string AssessmentTime1 { get; set; }
            public string ConfirmTime1 { get; set; }
            public string DeptName { get; set; }
            public string ReceivingUnitID { get; set; }
        }
        /// <summary>
        /// 【销售报表/客户查询】查询实体
        /// </summary>
        public class Query_Btype
        {
            /// <summary>
            /// Query_Btype, Query_Etype and Query_Ktype share a common core: an ID, UserCode,
            /// FullName, ParID, Sonnum and Leveal, all strings starting as null. ParID, Sonnum and
            /// Leveal are text, so any numeric comparison on them needs a parse that copes with
            /// null or empty input first.
            /// </summary>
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
            /// <summary>
            /// ParID is a plain string. An empty or null ParID is simply absent input here, and
            /// what it means for a lookup is up to the reader.
            /// </summary>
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
            /// <summary>
            /// Query_Etype is the common shape plus Department. It repeats Sonnum and Leveal with
            /// the same spelling as Query_Btype, so the same exact-name matching applies to them
            /// here.
            /// </summary>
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
            /// <summary>
            /// Query_Ktype is the common shape with nothing added. It has no Tel, Mobile, Address
            /// or Department, so those inputs cannot be carried by this class.
            /// </summary>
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
            /// <summary>
            /// Every field of Query_DispathBillSet is a string, including the state, overdue and
            /// date fields. None has an initialiser, so a new instance holds null everywhere. The
            /// three lowercase aliases at the end add no storage of their own.
            /// </summary>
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
            /// <summary>
            /// DispatchDate_Begin and DispatchDate_End are also reachable as dispatchDate_begin and
            /// dispatchDate_end further down. Those two forward to these properties, so whichever
            /// spelling a request uses fills this one value.
            /// </summary>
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
            /// <summary>
            /// UserID is aliased by userid at the end of the class and shares its value with it.
            /// LoginID, two properties below, is a separate field, so filling UserID leaves LoginID
            /// null.
            /// </summary>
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
            /// <summary>
            /// State is text like the other filters here, and no range of values is declared for
            /// it.
            /// </summary>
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
            /// <summary>
            /// Delivery, Overdue and OverdueDay are three separate strings. Nothing here derives
            /// Overdue from OverdueDay or the reverse.
            /// </summary>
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
            /// <summary>
            /// BegDate and EndDate belong to neither DispatchDate_Begin/End, CreateTime_Begin/End
            /// nor BillDate_Begin/End. With StartTime/EndTime and the 开始日期/结束日期 pair, this class
            /// carries six unlinked date pairs, and each is read only under its own name.
            /// </summary>
            public string BegDate { get; set; }
            public string EndDate { get; set; }
            public string STypeID { get; set; }
            /// <summary>
            /// 开始日期, 结束日期 and 员工 are ordinary C# identifiers written in Chinese. Binding by name
            /// fills them only when a sender uses exactly these names.
            /// </summary>
            public string 开始日期 { get; set; }
            public string 结束日期 { get; set; }
            public string 员工 { get; set; }
            public string BatchCode { get; set; }
            public string InvClass { get; set; }
            public string FHDWBM { get; set; }
            public string SHDWBM { get; set; }
            public string SYY { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public string BillNo { get; set; }
            /// <summary>
            /// This property and the next two have no storage of their own. Each getter returns,
            /// and each setter writes, the matching property above. A value sent as
            /// dispatchDate_begin therefore reads back as DispatchDate_Begin, and the reverse. A
            /// serializer that writes every public property will emit each such value twice.
            /// </summary>
            public string dispatchDate_begin { get { return DispatchDate_Begin; } set { DispatchDate_Begin = value; } }
            public string dispatchDate_end { get { return DispatchDate_End; } set { DispatchDate_End = value; } }
            /// <summary>
            /// userid differs from UserID only in letter case and forwards to it. Setting userid to
            /// "7" makes UserID read "7".
            /// </summary>
            public string userid { get { return UserID; } set { UserID = value; } }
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
            /// <summary>
            /// The audit-type rows form a tree. ParID refers to another row's TeamID, and SonCount
            /// describes the level below. Both are strings, so a root or leaf test on them is a
            /// text comparison unless the reader parses first.
            /// </summary>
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
                // SortNum is a string. Under text ordering "10" comes before "9", so a numeric
                // order needs each value parsed, and null or empty values need handling.
                set;
                get;
            }
            /// <summary>
            /// 是否已删除
            /// </summary>
            public string Deleted
            {
                // Deleted is a string flag with no allowed values declared in this class, so tests
                // on it are text comparisons.
                set;
                get;
            }
            /// <summary>
            /// 设置最晚上下班时间标记
            /// </summary>
            public string IxveRixMaxTime
            {
                // IxveRixMaxTime is a string flag. Query_UserKaoQinAuditSet carries a property
                // with the same name, but the two classes share no base type.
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
            /// <summary>
            /// Query_UserKaoQinAuditSet ties an auditor (AuditUseID) to an audit group (TeamID). It
            /// has no ParID or SonCount, so it describes a flat list rather than the tree of
            /// Query_UserKaoQinAuditType.
            /// </summary>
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
                // The property is spelled AuditUseID. Binding matches this exact name, so a sender
                // using AuditUserID leaves it null.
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
            /// <summary>
            /// Query_NewKaoQianCount carries only a date range and a login ID, all strings starting
            /// as null. The summaries tie the dates to server time rather than to the sender's
            /// clock.
            /// </summary>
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
            /// <summary>
            /// Query_UploadImages repeats the date range and LoginID of Query_NewKaoQianCount, then
            /// adds BtypeID, Deleted and BtypeTotal. The two classes share no base type, so a
            /// change to one does not carry over to the other.
            /// </summary>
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
                // BtypeTotal is text even though its summary describes a count. Arithmetic on it
                // needs a parse, and null or empty input must be handled before that.
                set;
                get;
            }
        }

        /// <summary>
        /// 【库存任务】查询实体
        /// </summary>
        public class Query_TaskSchedule
        {
            /// <summary>
            /// Every field of Query_TaskSchedule is a string with no initialiser. The only property
            /// with logic is EmployeeName at the end, which forwards to employeeName.
            /// </summary>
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
            public string OperatorID { get; set; }
            public string WriterID { get; set; }
            public string detailID { get; set; }
            /// <summary>
            /// employeeName is the storage behind EmployeeName at the end of the class. The two
            /// names differ only in the case of the first letter and read the same value.
            /// </summary>
            public string employeeName { get; set; }
            public string departmentName { get; set; }
            public string QueryEnterprise { get; set; }
            public string QueryBeginYear { get; set; }
            public string QueryEmployeeID { get; set; }
            /// <summary>
            /// 种类 and 种类1 are two independent fields despite the shared stem. Setting one leaves
            /// the other null.
            /// </summary>
            public string 种类1 { get; set; }
            public string 种类 { get; set; }
            public string TypeName { get; set; }
            /// <summary>
            /// EmployeeName forwards both ways to employeeName. A request that uses either spelling
            /// ends up in the one value, and a serializer writing all public properties emits it
            /// under both names.
            /// </summary>
            public string EmployeeName { get { return employeeName; } set { employeeName = value; } }
        }
        /// <summary>
        /// 【赠品换入换出账统计报表】查询实体
        /// </summary>
        public class Query_SaleGiftExchangeGiveBackReport
        {
            /// <summary>
            /// This report query is mostly strings. The exception is _month, an int that starts at
            /// 0. _year stays a string, so the two date parts need different handling when they are
            /// missing.
            /// </summary>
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
            /// <summary>
            /// PtypeID is also exposed as PTypeID near the end of the class. The two names differ
            /// only in letter case and share this one value.
            /// </summary>
            public string PtypeID
            {
                set;
                get;
            }
            public string _typeofuse { get; set; }
            /// <summary>
            /// _month is an int, so an omitted value and an explicit 0 look the same to the reader.
            /// There is no way to tell "no month filter" apart from "month 0".
            /// </summary>
            public int _month { get; set; }
            public string _priorityColumns { get; set; }
            public string _people { get; set; }
            public string PageCheckString { get; set; }
            public string F_IdMethod { get; set; }
            public string F_IdMethodString { get; set; }
            public string F_TypeCode { get; set; }
            public string F_FormatExgGiftTicketCode { get; set; }
            public string F_TypeId { get; set; }
            public string F_GiftId { get; set; }
            public string DocTypeValue { get; set; }
            public string LinkStatus { get; set; }
            public string GiveBackCarryState { get; set; }
            public string GiveBackCarryState2 { get; set; }
            /// <summary>
            /// QueryDateS/QueryDateE, stardate/enddatedate and BeginDate/EndDate are three unlinked
            /// date pairs. Filling one pair leaves the other two null.
            /// </summary>
            public string QueryDateS { get; set; }
            public string QueryDateE { get; set; }
            /// <summary>
            /// Query_SaleGiftGiveBackPOS is a plain string property, not a nested query object,
            /// despite a name shaped like the class names in this file.
            /// </summary>
            public string Query_SaleGiftGiveBackPOS { get; set; }
            public string stardate { get; set; }
            public string enddatedate { get; set; }
            public string employeeid { get; set; }
            public string BillPID { get; set; }
            /// <summary>
            /// PTypeID reads and writes PtypeID and has no storage of its own, so setting either
            /// name changes both.
            /// </summary>
            public string PTypeID { get { return PtypeID; } set { PtypeID = value; } }
            public string _year { get; set; }
        }

        /// <summary>
        /// 车台销售默认分配到第1个车台，专可添加管理员，【车台管理员查询】查询实体
        /// </summary>
        public class Query_BelratorUserLimitMain
        {
            /// <summary>
            /// LoginID, TeamID and TeamName start as null. teamID at the end is an alias of TeamID
            /// rather than a fourth value.
            /// </summary>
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
            /// <summary>
            /// Paging here travels as the strings pageSize and page. A reader must parse them, and
            /// a missing value is null rather than a default such as 1 or 20.
            /// </summary>
            public string pageSize { get; set; }
            public string page { get; set; }
            /// <summary>
            /// teamID forwards to TeamID, so a request using either spelling sets the same value.
            /// </summary>
            public string teamID { get { return TeamID; } set { TeamID = value; } }
            public string limitName { get; set; }
        }

        /// <summary>
        /// 【载车单/选择出车单据】
        /// </summary>
        public class Query_CarLoadSourceBillLoading
        {
            /// <summary>
            /// Each of the eight main filters below has an all-lowercase alias at the end of the
            /// class that forwards to it. Requests can name the filters in either casing and the
            /// object still holds one value per filter.
            /// </summary>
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
                // The summary gives -1 as "all" here, while several other classes in this file use
                // 0 for "all". Because BillState is a string, the reader compares against the text
                // "-1".
                set;
                get;
            }
            /// <summary>
            /// 包含的订单类型 
            /// </summary>
            public string BillType
            {
                // BillType is a single string here, while GetDispatchBillSetDataModelN holds bill
                // types as an array. More than one type can arrive in this class only packed into
                // that one text.
                set;
                get;
            }
            /// <summary>
            /// The lowercase fields from consignmentSheetNo to mapStationName have their own
            /// storage. They are not aliases like begindate and the others below.
            /// </summary>
            public string consignmentSheetNo { get; set; }
            public string licenseplatenumber { get; set; }
            public string deviceId { get; set; }
            public string imei { get; set; }
            public string salestatus { get; set; }
            public string sendcarnumber { get; set; }
            public string wayBillStatus { get; set; }
            public string billtypeid { get; set; }
            public string mapName { get; set; }
            public string mapProvinceName { get; set; }
            public string mapCountyName { get; set; }
            public string mapStationName { get; set; }
            /// <summary>
            /// begindate through lodeid forward to their PascalCase counterparts above. A value set
            /// under either name is visible under the other, so these eight aliases add no extra
            /// state.
            /// </summary>
            public string begindate { get { return BeginDate; } set { BeginDate = value; } }
            public string enddate { get { return EndDate; } set { EndDate = value; } }
            public string billcode { get { return BillCode; } set { BillCode = value; } }
            public string etypeid { get { return ETypeID; } set { ETypeID = value; } }
            public string ktypeid { get { return KTypeID; } set { KTypeID = value; } }
            public string stypeid { get { return STypeID; } set { STypeID = value; } }
            public string btypeid { get { return BTypeID; } set { BTypeID = value; } }
            public string lodeid { get { return LodeID; } set { LodeID = value; } }
            /// <summary>
            /// state is not an alias. It is an auto-property separate from BillState, so setting
            /// state leaves BillState null and the reverse.
            /// </summary>
            public string state { get; set; }
        }

        /// <summary>
        /// 【载车单/撤销出车安排】
        /// </summary>
        public class Query_CarLoadBillIndex
        {
            /// <summary>
            /// As in Query_CarLoadSourceBillLoading, every filter here has an all-lowercase alias
            /// at the end of the class. CarLoadBillIndexExcel declares those same lowercase names
            /// as properties with their own storage.
            /// </summary>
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
                // DistributeState and DispatchState use 0 for "all" and carry it as text. The
                // reader compares against "0" as a string, and a null value is a distinct case.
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
                // DischargerUserIDs is a single string despite the plural name. Several IDs can
                // travel only packed into that one text value.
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
            /// <summary>
            /// BeginBillNo, EndBillNo and Cversion have no lowercase alias. CarLoadBillIndexExcel
            /// has no counterpart for them either.
            /// </summary>
            public string BeginBillNo { get; set; }
            public string EndBillNo { get; set; }
            public string Cversion { get; set; }
            /// <summary>
            /// From here to the end of the class, each property forwards to the PascalCase filter
            /// with the same letters. Every pair differs only in letter case and stores a single
            /// value.
            /// </summary>
            public string begindate { get { return BeginDate; } set { BeginDate = value; } }
            public string enddate { get { return EndDate; } set { EndDate = value; } }
            public string ktypeid { get { return KTypeID; } set { KTypeID = value; } }
            public string billcode { get { return BillCode; } set { BillCode = value; } }
            public string lodeid { get { return LodeID; } set { LodeID = value; } }
            public string distributestate { get { return DistributeState; } set { DistributeState = value; } }
            public string dispatchstate { get { return DispatchState; } set { DispatchState = value; } }
            public string carid { get { return CarID; } set { CarID = value; } }
            public string dispatchuserid { get { return DispatchUserID; } set { DispatchUserID = value; } }
            public string dischargeruserids { get { return DischargerUserIDs; } set { DischargerUserIDs = value; } }
            public string dispatchbegindate { get { return DispatchBeginDate; } set { DispatchBeginDate = value; } }
            public string dispatchenddate { get { return DispatchEndDate; } set { DispatchEndDate = value; } }
            public string isgraspsamemove { get { return IsGraspSameMove; } set { IsGraspSameMove = value; } }
        }

        /// <summary>
        /// 配送工作台统计客户数量详情中-点击客户-提交模块使用数据（后台统计）
        /// </summary>
        public class SubmitModuleUseDataModel
        {
            /// <summary>
            /// SubmitModuleUseDataModel is the outer envelope. Method, Date and Token sit at the
            /// top, the payload is a ReqDataModel in ReqData, and that payload holds a list of
            /// PortrayalModel rows.
            /// </summary>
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
            /// <summary>
            /// ReqData is not created by the constructor, so a new envelope holds null here. Code
            /// that fills the payload must create the ReqDataModel first.
            /// </summary>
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
            /// <summary>
            /// Every field of ReqDataModel starts as null, the Portrayal list included.
            /// </summary>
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
                // CodeNumber is text even though its summary speaks of a count, so any numeric use
                // needs a parse.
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
                // DeviceID takes the device type (android or ios) and AppDevice takes the IMEI, as
                // their summaries say. Filling them by the names alone would put each value in the
                // other field.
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
            /// <summary>
            /// Each PortrayalModel is one usage row, and ModuleID, UseDate and UseCount are all
            /// strings. A count of zero therefore arrives as the text "0", not as a number.
            /// </summary>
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
            /// <summary>
            /// The reply model keeps only ResCode, so nothing else a response might contain is held
            /// by this class.
            /// </summary>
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
            /// <summary>
            /// TeamID and BTypeID both carry the summary 客户, but they are separate properties with
            /// separate values. Every field here is a string with no default.
            /// </summary>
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
                // Reason codes travel as text, so "0" for "all" is a string comparison, and null
                // means the reason filter was not sent.
                set;
                get;
            }
            /// <summary>
            /// StartDate is separate from BeginDate, and nothing here copies one into the other. A
            /// sender must fill the one that the reader actually uses.
            /// </summary>
            public string StartDate { get; set; }
            public string SupplierCode { get; set; }
            public string PurchaseOrderBillNo { get; set; }
            public string FabricNo { get; set; }
            public string BillNo { get; set; }
            public string posId { get; set; }
            public string pmode { get; set; }
            public string madeBy { get; set; }
            public string chk3 { get; set; }
            public string contracttype { get; set; }
            public string billType { get; set; }
            public string PiChuang { get; set; }
            public string Worker { get; set; }
            public string WorkShop { get; set; }
            public string Processes { get; set; }
            public string PreDepartTime { get; set; }
            public string PostDepartTime { get; set; }
        }

        /// <summary>
        /// 配送工作台 - 接受点击右侧客户数信息匹配 body参数
        /// </summary>
        public class WorkBenchUnfinishedBody
        {
            /// <summary>
            /// WorkBenchUnfinishedBody is strings throughout except IsDefault, which is an int that
            /// starts at 0.
            /// </summary>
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
            /// <summary>
            /// LaunchPepole and ApproverPepole keep this spelling. Matching is by exact property
            /// name, so renaming them changes what senders must use.
            /// </summary>
            public string LaunchPepole { get; set; }
            public string ApproverPepole { get; set; }
            public string Supplier { get; set; }
            public string UnapprovedSheet { get; set; }
            public string StyleState { get; set; }
            public string Plate { get; set; }
            public string SEls { get; set; }
            public string StyleNumber { get; set; }
            public string MZjm { get; set; }
            /// <summary>
            /// IsDefault is an int, so leaving it out binds 0. Only a non-zero value sent by the
            /// caller differs from the default.
            /// </summary>
            public int IsDefault { get; set; }
        }
        /// <summary>
        /// 【载车单/按客户汇总的列表】查询实体
        /// </summary>
        public class Query_CarLoadBtypeSummary
        {
            /// <summary>
            /// Query_CarLoadBtypeSummary is the base class of GetNoLngLatBillListModel. A property
            /// added here appears in that request model too, with the same default.
            /// </summary>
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
            /// <summary>
            /// QueryStartDate/QueryEndDate are separate from BillBeginDate/BillEndDate, and nothing
            /// here copies one pair into the other.
            /// </summary>
            public string QueryStartDate { get; set; }
            public string QueryEndDate { get; set; }
            public string Option8 { get; set; }
            public string Option9 { get; set; }
            public string ImportKey { get; set; }
            public string Isect { get; set; }
            public string Jserial { get; set; }
            public string Cfeyingzhuangtai { get; set; }
            public string Iscustom { get; set; }
            public string IsPlanBatch { get; set; }
            public string PlanBatch { get; set; }
            /// <summary>
            /// SortName and SortOrder are free strings, and no allowed values are declared in this
            /// class.
            /// </summary>
            public string SortName { get; set; }
            public string SortOrder { get; set; }
            public string CarCPName { get; set; }
            public string CarType { get; set; }
            public string BalaBody { get; set; }
            public string StoreName { get; set; }
            public string PlateNumber { get; set; }
            public string ID { get; set; }
            /// <summary>
            /// IDs has no initialiser and starts as null, so code that adds to it must create the
            /// list first. It is not kept in step with ID, the single value above.
            /// </summary>
            public List<string> IDs { get; set; }
            public string SQLString { get; set; }
            public string SubBillWordCode { get; set; }
            public string ConLevels { get; set; }
            public string ConsignerId { get; set; }
            public string ConsigneeId { get; set; }
            public string LocationCode { get; set; }
            public string OrderMode { get; set; }
            public string GoodsTypeRef { get; set; }
            public string OpCode { get; set; }
            public string QueryType { get; set; }
            public string CarLoadCode { get; set; }
            public string GoodsNameRef { get; set; }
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
                // As ints, PageSize and Page cannot be null. The page and pagesize aliases further
                // down read and write these same two values.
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
            public string EmployeeKind { get; set; }
            public string DateBegin { get; set; }
            public string DateEnd { get; set; }
            /// <summary>
            /// PageNum, PageIndex and PageQuantity are further int paging fields that share nothing
            /// with Page and PageSize. Only page and pagesize below are aliases of those two.
            /// </summary>
            public int PageNum { get; set; }
            public int PageIndex { get; set; }
            public string OrderByField { get; set; }
            public string SearchText { get; set; }
            public string Department { get; set; }
            public string Ptype { get; set; }
            public int PageQuantity { get; set; }
            public int Mini { get; set; }
            public string Style { get; set; }
            public string TaoBao { get; set; }
            /// <summary>
            /// StartIndex, page_size and page_start are strings, not ints, and are separate from
            /// every int paging field above. Setting page_size leaves PageSize at 0.
            /// </summary>
            public string StartIndex { get; set; }
            public string Peper_Number { get; set; }
            public string Peper_Name_V2 { get; set; }
            public string page_size { get; set; }
            public string page_start { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public string ContactWay { get; set; }
            public string Distribution { get; set; }
            /// <summary>
            /// page forwards to Page and pagesize to PageSize. A request that sends page=3 reads
            /// back Page as 3, and both names start at 0 through the same storage.
            /// </summary>
            public int page { get { return Page; } set { Page = value; } }
            public int pagesize { get { return PageSize; } set { PageSize = value; } }
            public string sidx { get; set; }
            public string sord { get; set; }
            public string Kw { get; set; }
            public string type { get; set; }
            /// <summary>
            /// BFullName and BFullName1 are two independent strings, and btypetype between them is
            /// a third.
            /// </summary>
            public string BFullName { get; set; }
            public string btypetype { get; set; }
            public string BFullName1 { get; set; }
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
                // DispatchUserID is a single string, unlike the array filters above, so only one
                // dispatcher can be selected in this request.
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
            /// BillType is a separate string from DispatchBillType. GetDataOrderType below reads
            /// only DispatchBillType, so a value put in BillType does not reach it.
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// The int flags from BaoBan down to IsSalesReturn start at 0 when not sent. A sender
            /// cannot tell the reader "off" apart from "not given".
            /// </summary>
            public int BaoBan { get; set; }
            public int EngineeringNumber { get; set; }
            public int BuildingCode { get; set; }
            public int OrderTypeRange { get; set; }
            public int IsConvertToPur { get; set; }
            public string LSID { get; set; }
            public string BaseWhere { get; set; }
            public int IsOffset { get; set; }
            /// <summary>
            /// BillNostr and BillNo are two separate strings, and neither is derived from the
            /// other.
            /// </summary>
            public string BillNostr { get; set; }
            public string BillNo { get; set; }
            public int IsOver { get; set; }
            public string SendBillType { get; set; }
            public int IsSalesReturn { get; set; }
            public string CusID { get; set; }
            public string YHID { get; set; }

            /// <summary>The kind of bill the list is read from: the request's DispatchBillType.</summary>
            public string GetDataOrderType()
            {
                // Returns the field as stored, with no default. An unset DispatchBillType yields
                // null and an empty one yields "", so callers must handle both.
                return DispatchBillType;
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
                // AbstractState, like SummaryState and CommentState, is a string rather than a
                // bool. An unsent flag reads as null, and any test of it is a text comparison.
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
            /// <summary>
            /// startTime/endTime, startCompDate/endCompDate, begin_date/end_date and
            /// finance_begin_date/finance_end_date are independent date pairs. They sit alongside
            /// BillDate_Begin and DispatchDate_Begin, and none forwards to another.
            /// </summary>
            public string startTime { get; set; }
            public string endTime { get; set; }
            public string startCompDate { get; set; }
            public string endCompDate { get; set; }
            public string filterSql { get; set; }
            public string filterNoSql { get; set; }
            public string agentCorpId { get; set; }
            public string assignCarTaskId { get; set; }
            public string sortExpression { get; set; }
            public string tdcorpId { get; set; }
            public string zqcorpId { get; set; }
            public string fromCorpId { get; set; }
            public string cityId { get; set; }
            public string dispatchLineId { get; set; }
            public string exportP_id { get; set; }
            public string exportP_k { get; set; }
            public string exportP_n { get; set; }
            public string exportP_o { get; set; }
            public string exportP_r { get; set; }
            public string exportP_s { get; set; }
            public string exportP_v { get; set; }
            /// <summary>
            /// pageIndex and rowCount are strings, separate from the int Page and PageSize that
            /// default to 1 and 20. Setting pageIndex leaves Page at its default.
            /// </summary>
            public string pageIndex { get; set; }
            public string rowCount { get; set; }
            public string loginfo_customer_code { get; set; }
            public string loginfo_user_code { get; set; }
            public string consignor { get; set; }
            public string consignee { get; set; }
            public string supplier_code { get; set; }
            public string begin_date { get; set; }
            public string end_date { get; set; }
            public string batchStatus { get; set; }
            public string keyword { get; set; }
            public string finance_begin_date { get; set; }
            public string finance_end_date { get; set; }
            public string filter_exec { get; set; }
            public string batch_code { get; set; }
            public string bus_order_code { get; set; }
            public string customer_order_code { get; set; }
            public string signbill_code { get; set; }
            public string startdepartment { get; set; }
            public string destination { get; set; }
            public string vehicle_no { get; set; }
            public string driver_name { get; set; }
            public string dispatch_mode { get; set; }
            public string order_status { get; set; }
            public string settle_status { get; set; }
            /// <summary>
            /// offset and limit are strings too, separate from Page and PageSize. No conversion
            /// between an offset and a page number is done in this class.
            /// </summary>
            public string offset { get; set; }
            public string limit { get; set; }
        }

        /// <summary>
        /// 检查配送部分信息
        /// </summary>
        public class CheckDispatchBillInfo
        {
            /// <summary>
            /// Every field of CheckDispatchBillInfo is a string, including Priority, Volume and
            /// Weight. CreateCarLoadPriority has fields with many of the same names, but the two
            /// classes share no base type, so values move between them only by copying each field.
            /// </summary>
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
                // Volume and Weight are text, so "1.5" and "1.50" are different strings. Any sum
                // or comparison needs each value parsed first, with null or empty handled.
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
            /// From SingleNumber on, the fields have no summaries. Each is a plain string that
            /// starts as null.
            /// </summary>
            public string SingleNumber { get; set; }
            public string SingleID { get; set; }
            public string InWarehouseNumber { get; set; }
            public string OutWarehouseNumber { get; set; }
            public string SingleType { get; set; }
            public string SingleState { get; set; }
            public string MainDispatchCode { get; set; }
            public string CarCode { get; set; }
            public string BillDispatchCode { get; set; }
            public string EndAddress { get; set; }
            public string MainCarCode { get; set; }
            public string StartUnit { get; set; }
            public string DBD_ID { get; set; }
            public string EndDate { get; set; }
            public string Receiver { get; set; }
            public string M_WarID { get; set; }
            public string AllNum { get; set; }
            public string SBD_ID { get; set; }
            public string B_Batch { get; set; }
            public string A_InHouseArea { get; set; }
            public string A_AreaCage { get; set; }
            public string B_NoticeNum { get; set; }
            /// <summary>
            /// vbillcode is a field separate from BillCode, and setting one does not fill the
            /// other.
            /// </summary>
            public string vbillcode { get; set; }
            public string warehousecode { get; set; }
            public string fsrcbilltypecode { get; set; }
        }
        /// <summary>
        /// 【配送/设置】 请求数据
        /// </summary>
        public class SetDispatchInfo
        {
            /// <summary>
            /// SetDispatchInfo carries CheckDispatchBillInfo in two independent lists, CheckData
            /// and MainData, plus a third list of CheckListItem rows. The constructor creates none
            /// of them, so all three start as null.
            /// </summary>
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
            /// <summary>
            /// MainData shares no storage with CheckData. Filling one leaves the other null.
            /// </summary>
            public List<CheckDispatchBillInfo> MainData { get; set; }
            public string dataSource { get; set; }
            public string billType { get; set; }
            /// <summary>
            /// CheckList holds rows of CheckListItem, the class nested just below.
            /// </summary>
            public List<CheckListItem> CheckList { get; set; }

            /// <summary>
            /// CheckListItem is nested in SetDispatchInfo, so outside code refers to it as
            /// Web_Query.SetDispatchInfo.CheckListItem. It has only three string fields.
            /// </summary>
            public class CheckListItem
            {
                public string BillCode { get; set; }
                public string BusOrderCode { get; set; }
                public string Settle_Bill_Num { get; set; }
            }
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
            /// <summary>
            /// Page and PageSize above start at 1 and 20. PageIndex and CurrentPage below are
            /// separate ints that start at 0, so setting one paging field leaves the others as they
            /// were.
            /// </summary>
            public string ProductID { get; set; }
            public string ProductName { get; set; }
            public string TEXT01 { get; set; }
            public string TEXT02 { get; set; }
            public string TEXT03 { get; set; }
            public string Unit { get; set; }
            public string DocType { get; set; }
            public int PageIndex { get; set; }
            /// <summary>
            /// BeginDate/EndDate and StartDate are separate from Date_Begin/Date_End. Up to five
            /// date values can arrive independently in one request.
            /// </summary>
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            /// <summary>
            /// BType, EType, PType and KType are separate from BtypeID and the other ID filters
            /// above, and nothing here links them.
            /// </summary>
            public string BType { get; set; }
            public string EType { get; set; }
            public string PType { get; set; }
            public string KType { get; set; }
            public string GroupType { get; set; }
            public string Sort { get; set; }
            /// <summary>
            /// The int flags from Dateengage on start at 0, so an unsent flag reads as zero.
            /// </summary>
            public int Dateengage { get; set; }
            public int isUnitCost { get; set; }
            public int isScores { get; set; }
            public int IsRetailerContainTax { get; set; }
            public int IsRetailerTaxIncluded { get; set; }
            public int IsPurchaseContainTax { get; set; }
            public string Stock { get; set; }
            public int IsSalesReturnContainTax { get; set; }
            public int CurrentPage { get; set; }
            public string PtypeGID { get; set; }
            /// <summary>
            /// SumAmount1 and SumAmount2 are ints, so they hold whole numbers only. A fractional
            /// amount has no place in them.
            /// </summary>
            public int SumAmount1 { get; set; }
            public int SumAmount2 { get; set; }
            public string StartDate { get; set; }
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
            /// <summary>
            /// startPageIndex is an int separate from Page. It starts at 0 while Page starts at 1.
            /// </summary>
            public string BuyerFullName { get; set; }
            public int startPageIndex { get; set; }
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
            public string plancode { get; set; }
            /// <summary>
            /// pageIndex and startPageIndex are separate ints starting at 0, apart from Page, which
            /// starts at 1. Setting one leaves the others unchanged.
            /// </summary>
            public int pageIndex { get; set; }
            public string BuyerRowId { get; set; }
            public int startPageIndex { get; set; }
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
            /// <summary>
            /// selectedTemplateData is one string. Any structured content inside it is parsed by
            /// the reader, not by this class.
            /// </summary>
            public string selectedTemplateData { get; set; }
            public string templateLineId { get; set; }
            public string ipAddress { get; set; }
            public string plancode { get; set; }
            public string userMac { get; set; }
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
            public string ProductTypeRight { get; set; }
            public string UserGUID { get; set; }
            public string PType { get; set; }
            public string Unit { get; set; }
            /// <summary>
            /// IsRetailerContainTax is a string here but an int in GetPtypeSaleDataModel. The same
            /// name carries different types across these classes.
            /// </summary>
            public string IsRetailerContainTax { get; set; }
            public string Btype { get; set; }
            /// <summary>
            /// BtypeIDs is one string, not an array. Several customer IDs can travel only inside
            /// that single text.
            /// </summary>
            public string BtypeIDs { get; set; }
            public string CSType { get; set; }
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
                // BtypeList and the BtypeUnderLine property below are two separate lists of the
                // same element type. Neither is initialised, so both start as null, and setting
                // one does not fill the other.
                set;
                get;
            }
            public List<BtypeUnderLine> BtypeUnderLine { get; set; }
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
            /// <summary>
            /// Sort and Index are two separate ints, both 0 when not sent. Rows that omit both tie
            /// on each value.
            /// </summary>
            public int Sort { get; set; }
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
            /// <summary>
            /// result starts as an empty list, while LodeResultList, ResultList, list and ExcelRows
            /// start as null. Code that adds to any of the latter must create the list first.
            /// </summary>
            public List<LodeResultModel> LodeResultList { get; set; }
            public List<AccountLodeItem> ResultList { get; set; }
            public List<ShelfLodeItem> list { get; set; }
            public string PostID { get; set; }
            public List<string> ExcelRows { get; set; }

            /// <summary>
            /// AccountLodeItem, PtypeLodeItem and ShelfLodeItem are nested in this class, so
            /// outside code refers to them through LodeTemplateImportExcelModel.
            /// </summary>
            public class AccountLodeItem
            {
                public string FName { get; set; }
                public string FAccountNumber { get; set; }
                public string FState { get; set; }
                public string FBankName { get; set; }
                public string FInvoicingBase { get; set; }
            }

            /// <summary>
            /// PtypeLodeItem is the base of ShelfLodeItem, so its five fields appear on every shelf
            /// row as well.
            /// </summary>
            public class PtypeLodeItem
            {
                public string PreID { get; set; }
                public string PgroupName { get; set; }
                public string PTypeID { get; set; }
                public string PTypeName { get; set; }
                public string Standard { get; set; }
            }

            /// <summary>
            /// ShelfLodeItem adds five strings to the five it inherits, giving a shelf row ten
            /// fields in all.
            /// </summary>
            public class ShelfLodeItem : PtypeLodeItem // `list` holds the rows of either template
            {
                public string Post { get; set; }
                public string Brand { get; set; }
                public string BoxingQty { get; set; }
                public string Requirements { get; set; }
                public string Point { get; set; }
            }
        }
        /// <summary>
        /// 【销售分析/线路导入】 （子返回值）
        /// </summary>
        public class LodeResultModel
        {
            /// <summary>
            /// Num is the only int here and starts at 0. The other fields are strings that start as
            /// null. Accessors are written get before set, which changes nothing in how they
            /// behave.
            /// </summary>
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
            public string RelevanceIndex { get; set; }
            public string RelevanceType { get; set; }
            public string ClassCode { get; set; }
            public string BarCode { get; set; }
            public string TaskCode { get; set; }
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
            /// <summary>
            /// BuyerRowId, LineRowId and VisitType sit beside the filters above. LineRowId is
            /// separate from LodeID, and each is read under its own name.
            /// </summary>
            public string BuyerRowId { get; set; }
            public string LineRowId { get; set; }
            public string VisitType { get; set; }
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
            /// <summary>
            /// BaseInfoRight is one string carried beside the user ID and the From marker.
            /// </summary>
            public string BaseInfoRight { get; set; }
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
            public string CompanyID { get; set; }
            public string LoginID { get; set; }
            public int AccountRole { get; set; }
            public string Filter { get; set; }
            public string ZXBMID { get; set; }
            public string ZXBMLINKID { get; set; }
            /// <summary>
            /// IsLimit is a bool separate from OnlyShowLimit. Both default to false, and neither
            /// sets the other.
            /// </summary>
            public bool IsLimit { get; set; }
            public int PageIndex { get; set; }
            public string PlatFormID { get; set; }
            public string SalesPlatForm { get; set; }
            public string Category { get; set; }
            public bool IsCheck { get; set; }
            public string DocType { get; set; }
            public string RightType { get; set; }
            public string searchRule { get; set; }
            public string userLogin { get; set; }
            public string userCode { get; set; }
            public bool isRightCheck { get; set; }
            /// <summary>
            /// pageSize forwards to PageSize (default 20), and pageIndex forwards to PageIndex
            /// (default 0), not to Page. A request sending pageIndex=2 leaves Page at 1.
            /// </summary>
            public int pageSize { get { return PageSize; } set { PageSize = value; } }
            public int pageIndex { get { return PageIndex; } set { PageIndex = value; } }
            public string Letter { get; set; }
            /// <summary>
            /// ETypeID forwards to Etypeid, so the two spellings share one value.
            /// </summary>
            public string ETypeID { get { return Etypeid; } set { Etypeid = value; } }
            public string YunNO { get; set; }
            public bool IsPage { get; set; }
            public int PageNow { get; set; }
            public string SearchText { get; set; }
            public string Ptype { get; set; }
            public string id { get; set; }
            public bool Sselect { get; set; }
            /// <summary>
            /// limit is an int of its own, separate from PageSize and from Rows further down.
            /// </summary>
            public int limit { get; set; }
            /// <summary>
            /// page forwards to Page, which starts at 1. PageNow above is a separate int that
            /// starts at 0.
            /// </summary>
            public int page { get { return Page; } set { Page = value; } }
            public string InputCode { get; set; }
            public string ParTypeId { get; set; }
            /// <summary>
            /// TS and IssubAid are nullable, so unlike the other ints and bools in this class they
            /// read as null when not sent.
            /// </summary>
            public int? TS { get; set; }
            public string OperationType { get; set; }
            public string FullContent { get; set; }
            public string Aa191Matae { get; set; }
            public string EntryID { get; set; }
            public bool? IssubAid { get; set; }
            public int Rows { get; set; }
            public string t { get; set; }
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
            /// <summary>
            /// pageIndex and pageCount are ints separate from Page and PageSize, and they start at
            /// 0.
            /// </summary>
            public string sign { get; set; }
            /// <summary>
            /// User_ID is separate from LoginID, and filling one leaves the other null.
            /// </summary>
            public string User_ID { get; set; }
            public int pageIndex { get; set; }
            public int pageCount { get; set; }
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
            public string FunctionID { get; set; }
            public string sysRightID { get; set; }
            public string payRightID { get; set; }

            /// <summary>
            /// 1 for a system permission, anything else a payment permission; read by name through ToInt("ptype").
            /// </summary>
            public string ptype { get; set; }

            /// <summary>
            /// The named request value as a number (name matched without regard to case); 0 when it is absent or not a number.
            /// </summary>
            public int ToInt(string name)
            {
                // The lookup runs on the runtime type and covers public instance properties while
                // ignoring case, so "PTYPE" finds ptype. If two public properties ever differed
                // only by case, GetProperty would throw AmbiguousMatchException. Names in this
                // class must therefore stay distinct when case is ignored.
                var prop = GetType().GetProperty(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                int value;
                // Convert.ToString turns a null property value into an empty string, which fails
                // TryParse, so null, missing and non-numeric values all give 0. For example, ptype
                // "1" returns 1, ptype "abc" or "1.5" returns 0, and ToInt("nosuch") returns 0.
                return prop != null && int.TryParse(Convert.ToString(prop.GetValue(this, null)), out value) ? value : 0;
            }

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
            public string item { get; set; }
            public string rItem { get; set; }
            public string KTypeName { get; set; }
            public string KTypeCode { get; set; }
            public string searchRule { get; set; }
            public string searchRuleIwarehouse { get; set; }
            public string searchRuleAinvinfo { get; set; }
            /// <summary>
            /// pageIndex and PageNow are ints starting at 0. They are separate from Page and
            /// PageSize, which start at 1 and 20.
            /// </summary>
            public int pageIndex { get; set; }
            public string KtypeInput { get; set; }
            public string KtypeChage { get; set; }
            public int PageNow { get; set; }
            /// <summary>
            /// LoginId is cased this way here and is a field of this class alone.
            /// </summary>
            public string LoginId { get; set; }
            public string CompanyId { get; set; }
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
            /// <summary>
            /// Longitude and Latitude in this class are strings, unlike the decimal pair in
            /// UpdateBelratorLatitudeModel. An unsent value stays null here instead of turning into
            /// 0.
            /// </summary>
            public string IsProtein { get; set; }
            public string ProteinValue { get; set; }
            public string PlatFormID { get; set; }
            public string FactoryId { get; set; }
            public string FactoryName { get; set; }
            public string BillID { get; set; }
            public string FieldsName { get; set; }
            public string Value { get; set; }
            public string ParentVINCode { get; set; }
            public string KXH { get; set; }
            public string SESC { get; set; }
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
                // CheckedVchcode starts as null. An empty array and null are distinct values that
                // the reader sees.
                set;
                get;
            }
            /// <summary>
            /// rows is a string separate from the int PageSize, so setting rows leaves PageSize at
            /// 20.
            /// </summary>
            public string rows { get; set; }
            public string FromNode { get; set; }
            public string ToNode { get; set; }
            public string BusinessType { get; set; }
            /// <summary>
            /// BeginDate and EndDate are declared here, not inherited. They sit beside the
            /// inherited BillBeginDate, BillEndDate, QueryStartDate and QueryEndDate without being
            /// linked to any of them.
            /// </summary>
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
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
                // Apart from the coordinates, the only inputs are BTypeID and BillID, both
                // strings.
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
            public string BillID { get; set; }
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
            /// <summary>
            /// TeamManager and UserID are separate strings. PageIndex is an int starting at 0 and
            /// is separate from Page.
            /// </summary>
            public string TeamManager { get; set; }
            public string UserID { get; set; }
            public int PageIndex { get; set; }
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
            /// <summary>
            /// IsConvert is a bool that starts false. PageIndex starts at 0, beside Page at 1.
            /// </summary>
            public string RoleID { get; set; }
            public bool IsConvert { get; set; }
            public int PageIndex { get; set; }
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
                // UserID is an array, so one request carries several user IDs against the single
                // TeamID string. The array may arrive null or empty.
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
            /// <summary>
            /// CheckedDispatchBillModel carries the same identity fields as CheckDispatchBillInfo
            /// (Vchcode, BillType, BillTypeID, BillCode, EtypeID) but no priority, volume or
            /// weight. The two classes share no base type.
            /// </summary>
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

            /// <summary>
            /// The fields from DISPATCHBILL_ID on are separate strings. DispatchBillNumber and
            /// DISPATCHBILLDETAIL_ID are not aliases of DISPATCHBILL_ID.
            /// </summary>
            public string DISPATCHBILL_ID { get; set; }
            public string VEHICLENO { get; set; }
            public string PLANNETWEIGHT { get; set; }
            public string REMARK { get; set; }
            public string VEHICLEPOWERPLATENUMBER { get; set; }
            public string BillSN { get; set; }
            public string DispatchSN { get; set; }
            public string SellerAccount { get; set; }
            public string BuyerAccount { get; set; }
            public string EntryId { get; set; }
            public string DispatchBillNumber { get; set; }
            public string DISPATCHBILLDETAIL_ID { get; set; }
            /// <summary>
            /// IsSeller is a string, not a bool, so tests on it are text comparisons.
            /// </summary>
            public string IsSeller { get; set; }
        }

        /// <summary>
        /// 【分拣/设置完成配送时使用】 请求数据
        /// </summary>
        public class CompleteDispatchBillModel
        {
            /// <summary>
            /// No field here has an initialiser. A field the request leaves out entirely is
            /// therefore null, even where DisplayFormat keeps a posted empty value as "".
            /// </summary>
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
            /// <summary>
            /// The txt- and rdo-prefixed fields are plain strings. txtLng and txtLat carry
            /// coordinates as text and are not converted here.
            /// </summary>
            public string txtWaybillno { get; set; }
            public string txtLocationCode { get; set; }
            public string rdoSatisfaction { get; set; }
            public string txtDispatchBillNo { get; set; }
            public string txtLng { get; set; }
            public string txtLat { get; set; }
            public string txtUserNo { get; set; }
            public string txtAuthCode { get; set; }
            public string txtSigner { get; set; }
        }

        /// <summary>
        /// 【分拣/设置停止分拣】 请求数据
        /// </summary>
        public class SaveStopDispatchModel
        {
            /// <summary>
            /// CheckData and CheckedDispatchBillList are two separate lists of
            /// CheckedDispatchBillModel, both null until set. Filling one leaves the other null.
            /// </summary>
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
            public List<CheckedDispatchBillModel> CheckedDispatchBillList { get; set; }
        }
        /// <summary>
        /// 【工作台/待出车列表点击配送生成载车单】 请求数据
        /// </summary>
        public class CreateCarLoadBillIndexModel
        {
            /// <summary>
            /// CheckData and CheckDispatchBillInfos hold the same element type in two independent
            /// lists, and both start as null.
            /// </summary>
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
                // Longitude and Latitude are strings, so no numeric range is checked here, and an
                // empty value stays as sent.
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

            public List<CheckDispatchBillInfo> CheckDispatchBillInfos { get; set; }
            public string CarNo { get; set; }
            public string DriverName { get; set; }
            public string DriverPhone { get; set; }
            public string Remark { get; set; }
        }

        /// <summary>
        /// 【工作台/待出车列表点击配送生成载车单/生成载车单的主体数据】 请求数据
        /// </summary>
        public class CreateCarLoad
        {
            /// <summary>
            /// CreateCarLoad is the header, and BillInfo holds its CreateCarLoadPriority rows.
            /// PriorityList is a second, independent list of the same type. Only StypeID has an
            /// initialiser (""), so it reads as empty while every other unsent field reads as null.
            /// </summary>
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
            /// <summary>
            /// DBD_ID, EndDate, Receiver, M_WarID and AllNum also exist on CheckDispatchBillInfo.
            /// Copying them from there means setting each field by hand.
            /// </summary>
            public string DBD_ID { get; set; }
            public string EndDate { get; set; }
            public string Receiver { get; set; }
            public string M_WarID { get; set; }
            public string AllNum { get; set; }
            public List<CreateCarLoadPriority> PriorityList { get; set; }
        }
        /// <summary>
        /// 【工作台/待出车列表点击配送生成载车单/生成载车单的商品明细数据】 请求数据
        /// </summary>
        public class CreateCarLoadPriority
        {
            /// <summary>
            /// One CreateCarLoadPriority row stands for one bill in CreateCarLoad.BillInfo. Every
            /// field is a string, so a Priority of "10" sorts before "9" under text ordering.
            /// </summary>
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
            /// <summary>
            /// SBD_ID through A_AreaCage match fields of the same names on CheckDispatchBillInfo,
            /// but they are copied by name only, not shared.
            /// </summary>
            public string SBD_ID { get; set; }
            public string DBD_ID { get; set; }
            public string B_Batch { get; set; }
            public string AllNum { get; set; }
            public string EndDate { get; set; }
            public string A_InHouseArea { get; set; }
            public string A_AreaCage { get; set; }
        }
        /// <summary>
        /// 【工作台/待分拣列表点击派车】 请求数据
        /// </summary>
        public class SaveDispatchCarModel
        {
            /// <summary>
            /// The chosen bills can arrive in two shapes: CheckData as CheckDispatchBillInfo rows
            /// and hdfChk as CheckedBill rows. The two lists are independent and both start as
            /// null.
            /// </summary>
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
                // CheckedCarID is a single string, so this request names one car.
                set;
                get;
            }
            public List<CheckedBill> hdfChk { get; set; }
            public string CSpecPropID { get; set; }

            /// <summary>A chosen order (type, id, number, carrier).</summary>
            public class CheckedBill
            {
                /// <summary>
                /// CheckedBill is nested in SaveDispatchCarModel, and all four of its fields are
                /// strings.
                /// </summary>
                public string CBillType { get; set; }
                public string NBillId { get; set; }
                public string CBillNumber { get; set; }
                public string NCarrierId { get; set; }
            }
        }

        /// <summary>
        /// 【载车单/修改配送单据中可编辑的部分】 请求数据
        /// </summary>
        public class EditBelratorCarLoadBillDataModel
        {
            /// <summary>
            /// Every field here starts as null, and fields a request does not send stay null.
            /// Volume and Weight are text like the rest.
            /// </summary>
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
            /// <summary>
            /// DispatchIds is a single string separate from the CarLoadBillID array, and neither is
            /// filled from the other.
            /// </summary>
            public string DispatchIds { get; set; }
        }
        /// <summary>
        /// 【载车单/根据配送单据取得车辆列表】 返回参数
        /// </summary>
        public class GetCarInfoForDispatchModel
        {
            /// <summary>
            /// Volume and Weight start as the text "0.000000", so a request that omits them still
            /// carries zero written with six decimals. SelectQty starts at 1, not 0.
            /// </summary>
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
            public string unitID { get; set; }
            public string CutMsgTime { get; set; }
        }
        /// <summary>
        /// 【载车单/出车单列表导出Excel】 请求数据
        /// </summary>
        public class CarLoadBillIndexExcel
        {
            /// <summary>
            /// Unlike in Query_CarLoadBillIndex, these lowercase names have their own storage.
            /// There are no PascalCase aliases in this class.
            /// </summary>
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
                // colshow also appears in GetDispatchBillSetDataModelN, but the two classes do not
                // share it.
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
            /// <summary>
            /// pageSize reads 0 when unsent, so a reader that uses it as a row count or a divisor
            /// must handle 0.
            /// </summary>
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
            /// <summary>
            /// The date pair keeps the names DispatchDate_Begin and DispatchDate_End, so request
            /// keys with those names fill this model just as they fill GetDispatchBillSetDataModel.
            /// </summary>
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
                // QtyPoint starts at 0, Page at 1 and PageSize at 20 through the initialisers
                // above. The bill-date and delivery-date ranges are strings that start as null.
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
                // BtypeID is an array, so null means the customer filter was not sent, and an
                // empty array is a separate value.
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
            public string Type { get; set; }
            public string Order { get; set; }
            /// <summary>
            /// QueryLimit starts at 0 and is set by Validate. Until Validate runs it holds 0 or
            /// whatever binding put there.
            /// </summary>
            public int QueryLimit { get; set; }

            /// <summary>
            /// Applies the configured row limit: QueryLimit becomes the limit and PageSize is cut to it.
            /// </summary>
            public void Validate(int count)
            {
                // Validate stores the limit first, then trims PageSize only when it exceeds the
                // limit. For example, PageSize 20 with count 10 gives QueryLimit 10 and PageSize
                // 10. Count 50 gives QueryLimit 50 and leaves PageSize at 20. Page is not touched.
                QueryLimit = count;
                // The test is strictly greater, so a PageSize equal to count stays as it is. A
                // count of 0 cuts any positive PageSize to 0, and a negative count is copied
                // through as it is.
                if (PageSize > count)
                {
                    PageSize = count;
                }
            }

            /// <summary>
            /// PageIndex is separate from Page and starts at 0.
            /// </summary>
            public int PageIndex { get; set; }
            public string BegDate { get; set; }
            public string EndDate { get; set; }
            public string UNITID_S { get; set; }
            public string DEPTID_S { get; set; }
            public string StockID { get; set; }
            public string EMPID_H { get; set; }
            public string CodeFlag { get; set; }
            /// <summary>
            /// BegQty and POQty are ints, so they read 0 when unsent.
            /// </summary>
            public int BegQty { get; set; }
            public int POQty { get; set; }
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
                // This class repeats the delivery report's shape with Dispatch in place of
                // Delivery and adds BranchNO. It has no Validate method, so its QueryLimit is only
                // what binding or calling code sets.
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
            public string Type { get; set; }
            public int QueryLimit { get; set; }
            public int PageIndex { get; set; }
            public string Order { get; set; }
            public string BegDate { get; set; }
            public string EndDate { get; set; }
            public string UNITID_S { get; set; }
            public string DEPTID_S { get; set; }
            public string StockID { get; set; }
            public string CodeFlag { get; set; }
            public int BegQty { get; set; }
            public int POQty { get; set; }
            public string BranchNO { get; set; }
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
            /// <summary>
            /// The board and registration fields below are all strings. BoardLng and BoardLat carry
            /// coordinates as text, with BoardLngType beside them.
            /// </summary>
            public string AccountNo { get; set; }
            public string BoardID { get; set; }
            public string ICCID { get; set; }
            public string BoardType { get; set; }
            public string SoftVer { get; set; }
            public string HardVer { get; set; }
            public string BoardLng { get; set; }
            public string BoardLat { get; set; }
            public string BoardLngType { get; set; }
            public string ptid { get; set; }
            public string ptname { get; set; }
            /// <summary>
            /// cityid is separate from CityName, and one can be set without the other.
            /// </summary>
            public string cityid { get; set; }
            public string pjproposer { get; set; }
            public string pjrelationway { get; set; }
            public string fbjg { get; set; }
            public string jjrdy { get; set; }
            public string jjrsz { get; set; }
            public string comment { get; set; }
            public string softwareid { get; set; }
            public string id { get; set; }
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
            /// <summary>
            /// CollectValue is a dictionary with no initialiser, so it is null when the request
            /// leaves it out, and code that adds entries must create it first. A dictionary holds
            /// one value per key.
            /// </summary>
            public Dictionary<string, string> CollectValue { get; set; }
            public string BillNo { get; set; }
            public string ReceNO { get; set; }
            public string Customer { get; set; }
            public string Company { get; set; }
            public string UserCode { get; set; }
            public string ForwarderID { get; set; }
            public string BillBackspace { get; set; }
            public string BillBackspaceOut { get; set; }
            public string ReceiveBillBackspace { get; set; }
            public string ConfigSettings { get; set; }
            public string PGIDBillBackspace { get; set; }
            public string Data { get; set; }
            public string DispatchNoKey { get; set; }
            /// <summary>
            /// DbName forwards to DBName. The two names differ only in case and share one value.
            /// </summary>
            public string DbName { get { return DBName; } set { DBName = value; } }
            /// <summary>
            /// This Token is a plain string with no tie to any date in this class, unlike
            /// SubmitModuleUseDataModel.Token.
            /// </summary>
            public string Token { get; set; }
            public string BSBillBackNo { get; set; }
            public string SaleBillNoIDArr { get; set; }
            public string UserAccount { get; set; }
            /// <summary>
            /// retcode and retMsg are plain strings on a request model, and nothing in this class
            /// fills them.
            /// </summary>
            public string retcode { get; set; }
            public string retMsg { get; set; }
            public string ApplyUserName { get; set; }
            public string ApplyUserFullName { get; set; }
            public string ConnectionString { get; set; }
        }

        /// <summary>
        /// 【标签设置】 请求数据
        /// </summary>
        public class GetPtypeTagListModel
        {
            /// <summary>
            /// TagType starts as "" while SearchValue starts as null. An unset tag type reads as
            /// empty, but an unset search reads as null.
            /// </summary>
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
            /// <summary>
            /// PtypeIDs is one string for a list of product IDs, so several IDs can travel only
            /// inside that single text.
            /// </summary>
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
            public string SRTagVal { get; set; }
            /// <summary>
            /// The int fields from OpType on start at 0, so a missing value and 0 look the same.
            /// </summary>
            public int OpType { get; set; }
            public int SupplierId { get; set; }
            public string SiteId { get; set; }
            public int SRTagId { get; set; }
            public int DrawingId { get; set; }
            public int ProjectID { get; set; }
            public string BTagType { get; set; }
            public string BTag_Col { get; set; }
            public string OTag_Col { get; set; }
            public string KTypeType { get; set; }
            public string ReportPageDesign { get; set; }
            public string SetReportGJ { get; set; }
            public string CheckSaveRecord { get; set; }
            public string JGID { get; set; }
            public string TagSetting { get; set; }
            public string ssfPriceUserTotaskID { get; set; }
            public string ssfPriceUserTotaskMainEduCationAbILityID { get; set; }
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
            public int SeType { get; set; }
            public int SqType { get; set; }
            public string SiteId { get; set; }
            public string UserGroupID { get; set; }
            public int ALabelId { get; set; }
            public int BLabelId { get; set; }
            public int ReportPeriod { get; set; }
            public bool IsSupplier { get; set; }
            public string SiteName { get; set; }
            /// <summary>
            /// PageIndex is separate from Page and starts at 0.
            /// </summary>
            public int PageIndex { get; set; }
            public string DataT { get; set; }
            public string ConversionOrderGUID { get; set; }
            public string TagType { get; set; }
            public bool IsFilter { get; set; }
            public string DateTimeNow { get; set; }
            public string ks { get; set; }
            public string UserKsdm { get; set; }
            public string UserCode { get; set; }
            public string IsSH { get; set; }
            public string Guideanalysis { get; set; }
            /// <summary>
            /// page forwards to Page (default 1). PageIndex above is separate and is not changed
            /// through page.
            /// </summary>
            public int page { get { return Page; } set { Page = value; } }
            public string HISUsers { get; set; }
            public string IsSHKSDM { get; set; }
            public string isWsh { get; set; }
            public string userRelationType { get; set; }
            public string CRMID { get; set; }
            public string WhereStr { get; set; }
            public string RightSQL { get; set; }
            /// <summary>
            /// TagReadTowhere, IsFilter and IsSupplier are bools that start false.
            /// </summary>
            public bool TagReadTowhere { get; set; }
            public string OrderName { get; set; }
            public string OrderType { get; set; }
            public string UserSH3 { get; set; }
            public string UserSH2 { get; set; }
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
            /// <summary>
            /// From above starts as "" while the other fields start as null. Use_TYPE and Use_ID
            /// are separate from Type and PtypeID.
            /// </summary>
            public string Use_TYPE { get; set; }
            public string Use_ID { get; set; }
            public string Code { get; set; }
            public string Operation { get; set; }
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
            /// <summary>
            /// rows is an int separate from PageSize and starts at 0. khsort is a string.
            /// </summary>
            public string khsort { get; set; }
            public int rows { get; set; }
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
            /// <summary>
            /// PtypeCodeOrName is separate from SearchValue. CurrentPage, Rows and PageIndex are
            /// ints starting at 0, apart from Page, which starts at 1.
            /// </summary>
            public string PtypeCodeOrName { get; set; }
            public int CurrentPage { get; set; }
            public int IsException { get; set; }
            public string btypeid { get; set; }
            public int Rows { get; set; }
            public string Kht_Code { get; set; }
            public int PageIndex { get; set; }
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
            public string EName { get; set; }
            public string KeyWord { get; set; }
            public int CurrentPage { get; set; }
            /// <summary>
            /// ptype is the storage behind PType below.
            /// </summary>
            public string ptype { get; set; }
            public int IsException { get; set; }
            public int PageIndex { get; set; }
            /// <summary>
            /// PType forwards to ptype, and Keyword below forwards to KeyWord. In each pair the
            /// names differ only by case and share one value.
            /// </summary>
            public string PType { get { return ptype; } set { ptype = value; } }
            public string btypeid { get; set; }
            public int Rows { get; set; }
            public string Kht_Type { get; set; }
            public string Keyword { get { return KeyWord; } set { KeyWord = value; } }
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
            public string SumQtysAndPaymentTotalsSql { get; set; }
            public string SearchFlag { get; set; }
            public string SourceOrderCode { get; set; }
            public string datacommon { get; set; }
            public string param { get; set; }
            public string Flag { get; set; }
            public string Where { get; set; }
            public string Operation_Date { get; set; }
            public string OperationType { get; set; }
            /// <summary>
            /// PtypeJson is a string, and any JSON inside it is parsed by the reader, not by this
            /// class.
            /// </summary>
            public string PtypeJson { get; set; }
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
            /// <summary>
            /// File holds the base64 text, per its summary, and base64 below is a second,
            /// independent string. FileName, path, filePath and pathsmall are separate as well.
            /// </summary>
            public string FileFor { get; set; }
            public string FileName { get; set; }
            public string P6003_Size { get; set; }
            public int P6003_SeqNum { get; set; }
            public string fileGUID { get; set; }
            public string path { get; set; }
            /// <summary>
            /// rapidtype and P6003_SeqNum are ints starting at 0.
            /// </summary>
            public int rapidtype { get; set; }
            public string RealUrl { get; set; }
            public string filePath { get; set; }
            public string pathsmall { get; set; }
            public string base64 { get; set; }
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
            /// <summary>
            /// ReturnKhtPtypeUrl repeats SysID, PtypeID, ImageUrl and SortNum from FileData, but
            /// the classes share no base type, so values are copied field by field. PhotoFile is
            /// separate from ImageUrl.
            /// </summary>
            public string PhotoFile { get; set; }
        }
    }
}
