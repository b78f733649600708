/*
 * Reads member (VIP) card data and a shop stock report from the database chosen by DbName. The
 * three member methods build SQL text by joining fixed fragments, SqlCreate helper output and a
 * where string, then pass it to DbHelperSQL.Query with a connection string resolved from DbName.
 * pageIndex and pageSize go along in an anonymous object through SqlCreate.ReturnParameters. The
 * stock report instead calls a stored procedure inside a DbContext transaction, which is committed
 * on success, rolled back on failure and always disposed.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data.SqlClient;
using Model;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {

        #region 会员相关

        /// <summary>
        /// 会员列表
        /// </summary>
        public override DataTable GetVipCard(string DbName,string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_,string CardType,string CardZT, ref int count, int pageSize, int pageIndex)
        {

            // The empty table is handed to DbHelperSQL.Query, which returns the table the caller
            // receives.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string strWhere =string.Empty;
         
            // Calling Trim on VipCardCode, VipCardPhone or VipCardName throws a
            // NullReferenceException when that argument is null, so callers must pass empty
            // strings instead.
            if (VipCardCode.Trim().Length > 0)
            {

                // Slots 0 to 5 are written, so ReturnColumne(2) must return at least six elements
                // or an IndexOutOfRangeException follows. The same VipCardCode is placed as the
                // value for both vipcode and vipname.
                string[] ss = SqlCreate.ReturnColumne(2);
                ss[0] = strWhere;
                ss[1] = "vipcode";
                ss[2] = VipCardCode;
                ss[3] = "vipname";
                ss[4] = VipCardCode;
                ss[5] = "vipphone";
                strWhere = SqlCreate.ReplaceColumne(ss);
               
                

            }

            if (VipCardPhone.Trim().Length > 0)
            {
                strWhere = SqlCreate.WhereCreate(strWhere, "vipphone", VipCardPhone, "like");
            }

            if (VipCardName.Trim().Length > 0)
            {
                strWhere = SqlCreate.WhereCreate(strWhere, "vipname", VipCardName, "like");
            }

            if (VipCardPhone.Trim().Length > 0)
            {
                strWhere = SqlCreate.WhereCreate(strWhere, "vipphone", VipCardPhone, "like");
            }

            // Each SelectCloni call receives the same sb builder, and the results are spliced into
            // the select list at 464 in a fixed order.
            StringBuilder cmdtext = SqlCreate.SelectCloni(sb, " a.VipID, a.VipCode, a.VipName as VipName, a.VipPhone ");
            // csdbm is taken from the member's most recent VipServiceDepot row by CreateDate, or
            // NULL when none exists.
            StringBuilder cus = SqlCreate.SelectCloni(sb, " cast((select top 1 csdbm from  VipServiceDepot where VipServiceDepot.VipID=a.id order by VipServiceDepot.CreateDate desc)  as nvarchar(50)) csdbm ");
            StringBuilder eid = SqlCreate.SelectCloni(sb, " cast(a.VipOtherID as nvarchar(50)) as VipOtherID ");
            StringBuilder fzt = SqlCreate.SelectCloni(sb, " cast(b.StrOrg as nvarchar(50)) as Remark "); //门店代码
            StringBuilder fzw = SqlCreate.SelectCloni(sb, " cast(gx.csmc as nvarchar(50)) as VipLX"); //会员类型
            StringBuilder fzz = SqlCreate.SelectCloni(sb, " cast( isnull(b.Phone,'') as nvarchar(50)) as bPhone"); //开卡门店电话
            StringBuilder gaf = SqlCreate.SelectCloni(sb, " " + SqlCreate.FormatTimeCloni(" (case isnull(a.CreateDate,'') when '' then '' else a.CreateDate end)") + "  as Accessory "); // 建卡日期

            #region 余额/次卡余额

            // The balance subquery is built for STypeID_ against alias ref1, which matches the
            // BankData join added at 464. The isnull(...,0) wrapper there turns a missing balance
            // into 0.
            string sd = DbHelperSQL.GetVipBalanceOrSptRemainSqlString(STypeID_, Table: "ref1");

            #endregion



            // The inner query numbers VipCardRecord rows by CardCode descending and keeps rownum2
            // > (pageIndex-1)*pageSize. For example, pageIndex 3 with pageSize 20 keeps rownum2 >
            // 40, and pageIndex 1 keeps everything. TOP 100 PERCENT is what lets SQL Server accept
            // ORDER BY inside the derived table. Arguments are evaluated left to right, so the
            // main query gets strWhere as it was before FormatHc runs. The count statement after
            // the newline reads strWhere after FormatHc may have changed it through ref.
            object[] array = new object[]
			{
				 string.Concat("select gx.*, ",cmdtext,",",cus,",",eid,",",fzt,",",fzw,",",gaf,",",fzz, ",isnull((",sd,"),0) as Balance,ref1.BankRemark from (select top 100 PERCENT *  from ( SELECT distinct a.VipID, a.VipBankID,row_number() over(order by CardCode desc) rownum2  from VipCardRecord  a ) as gxp where rownum2 > ", (pageIndex - 1) * pageSize, " order by rownum2) as gx LEFT JOIN VipCardRecord a ON gx.VipBankID=a.VipBankID LEFT JOIN VipFile b ON a.VipID=b.id ",
                 " LEFT join (select gx.code as csbm, max(gx.rid) as csmc from dtype gx group by gx.code) as gx on (case b.VipCardClassID  when '' then '' else  b.VipCardClassID  end)  = gx.csbm ",
				  strWhere, SqlCreate.FormatHc(strWhere,ref strWhere),@" left join BankData as ref1 on a.VipBankID=ref1.Code Order BY gx.rownum2 ASC  "),
                Environment.NewLine,
                 " SELECT count(*) from VipCardRecord a LEFT JOIN VipFile b ON a.VipID=b.id ",
				  strWhere
			};
            // dp is true whenever count is any value other than 1. count itself is never assigned
            // here, so the caller gets back the value it passed in.
            return DbHelperSQL.Query(ConnectMis.ConnectionStringMis(DbName, ClassLibraryMD.TransitCloudCommon.NewInterface), string.Concat(array), dt, SqlCreate.ReturnParameters(new
            {
                dp = (count != 1),
                pageIndex = pageIndex,
                pageSize = pageSize
            }));
        }

        /// <summary>
        /// 会员消费（订单）
        /// </summary>
        /// <param name="VipCardID">会员编号</param>
        /// <param name="LoginId">登录ID（操作员）</param>
        /// <param name="BeginDate">开始日期（时间段）</param>
        /// <param name="EndDate">结束日期（时间段）</param>
        /// <returns>会员消费数据集</returns>
        public override DataTable GetVipCardConsumption(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            string cmdText = "";
            string sw = string.Empty;
            string strWhere = "";


            #region Where条件

            // An empty or null VipCardID adds no member filter, so rows for all members qualify.
            if (!string.IsNullOrEmpty(VipCardID))
            {
                strWhere = SqlCreate.WhereCreate(strWhere, "a.VipID", VipCardID, "=");

            }
            // The date range applies only when both ends are given, and a single date is ignored.
            // ChangeTime converts each input before it goes into the where text.
            if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
            {

                // As at 420, six slots are written, so ReturnColumne(4) must return at least six
                // elements.
                string[] str = SqlCreate.ReturnColumne(4);
                str[0] = strWhere;
                str[1] = "a.BillDate";
                str[2] = ClassLibraryMD.TransitCloudCommon.ChangeTime(BeginDate);
                str[3] = "a.BillDate";
                str[4] = ClassLibraryMD.TransitCloudCommon.ChangeTime(EndDate);
                str[5] = "=";
                strWhere = SqlCreate.CompletePeriodTime(str);

            }

            #endregion


            // Rows come from two sources joined with UNION ALL. The first is XSLS bills with
            // datatype and BillType '7', an openFlag other than '0', no RedReversedNo and a
            // non-empty BankName. The second is RetailSale bills of type '8' whose Money is not
            // '0'. The same strWhere is appended to both branches, so its columns are resolved
            // against XSLS in one and RetailSale in the other. Preferdefrate is SPrice minus
            // SPrePrice, with blanks counted as 0. The left join to VipSaleFDetail yields one row
            // per detail line, and UNION ALL keeps those repeats. SaleKD is read from the
            // IToopConfigure row named 'SaleKD'.
            cmdText = string.Concat("select TempVipSale.*,(select distinct gsValue from IToopConfigure gx where gx.gsName = 'SaleKD') as SaleKD from ( select a.VipID, a.BillDate, ", SqlCreate.FormatDate(" (case isnull(a.auditingdate, '') when '' then a.BillDate else a.auditingdate end) "), "  as Time, ", SqlCreate.ShowCloni(), ", (case (case isnull(a.RedReversedNo,'') when '' then '0' else isnull(a.RedReversedNo,'') end) when '0' then cast((a.SumMoney) as float) else cast((0-a.SumMoney) as float) end) as SumMoney, (cast((case isnull(VipSaleFDetail.SPrice,'') when '' then 0 else VipSaleFDetail.SPrice end) as float) - cast((case isnull(vipsalefdetail.SPrePrice,'') when '' then 0 else vipsalefdetail.SPrePrice end) as float)) as Preferdefrate," , SqlCreate.FormatDate(" (case isnull(a.CreateDt, '') when '' then '1999-01-01' else (case isnull(a.modifyTime, null) when null then (case ref1.TypeModify when 1 then a.modifyTime else a.BillDate end) else a.BillDate end ) end)"), "  as FocusTime, a.BillCode, b.BillCode, cast(isnull(case when cast(round(isnull(a.CleanJF,0),3) as money)>0 and (a.RedReversedNo is null or a.RedReversedNo = '0') then cast(round(a.CleanJF,3) as money) when cast(round(isnull(b.CleanJF,0),3) as money)<0 and a.RedReversedNo <> '0' then cast(round(b.CleanJF,3) as money) end,0) as money) CleanJF, gx.rid as BillID, ref1.realname, a.LockState from XSLS as a left join		VipSaleFDetail  on		a.id = VipSaleFDetail.sid   left join (select ref2.RealName, ref1.FocusBillCode from RetailSale as ref1 left join Handheld as ref2 on ref1.focususer = ref2.logid group by ref2.RealName, ref1.FocusBillCode) as ref1 on ref1.FocusBillCode = a.BillCode left join  idd as gx on a.id = gx.num left join (select BillCode, sum(cleanJF) as CleanJF from XSLS where rid<>'Vip02' and RedOperateType = '零售撤销' group by BillCode) as b on b.BillCode = a.RedReversedNo where  a.datatype = '7' and a.BillType = '7' and ", SqlCreate.FormatTimeCloni(" isnull((case isnull(a.openFlag, '') when '' then '0' else isnull(a.openFlag, '') end), '0') "), " <> '0' and isnull(a.RedReversedNo, '') = '' and ", SqlCreate.FormatTimeCloni(" isnull(a.BankName, '') "), "  <> '' " ,strWhere," union all  select a.FocusBillCode, a.BillDate, ", SqlCreate.FormatDate(" (case isnull(a.auditingdate, '') when '' then a.BillDate else a.auditingdate end) "), "  as Time, ", SqlCreate.ShowCloni(), ", cast((case isnull(a.Money,'') when '' then '0.00' else isnull(a.Money,'0.00') end) as float) as SumMoney,0 as Preferdefrate, ", SqlCreate.FormatDate(" (case isnull(a.CreateDt, '') when '' then '1999-01-01' else (case isnull(a.modifyTime, null) when null then (case ref.ModifyType when 1 then a.modifyTime else a.CreateDt end ) else a.CreateDt end) end)"), "  as FocusTime, a.FocusBillCode, a.billcode, cast(isnull(case when cast(round(isnull(a.CleanJF,0),3) as money)>0 then cast(round(isnull(a.CleanJF,0),3) as money) when cast(round(isnull(a.CleanJF,0),3) as money)<0 then cast(round(isnull(a.CleanJF,0),3) as money) when cast(round(isnull(a.CleanJF,0),3) as money)=0 then cast(round(isnull(a.CleanJF,0),3) as money) end,0) as money) as CleanJF, a.FocusBillID as BillID, ref.realname, a.LockState from RetailSale as a left join		(select ref2.RealName, ref1.FocusBillCode from RetailSale as ref1 left join Handheld as ref2 on ref1.focususer = ref2.logid group by ref2.RealName, ref1.FocusBillCode) as ref on ref.FocusBillCode = a.BillCode where isnull(a.Money,'') <> '0' and billtype= '8' ", strWhere, ") TempVipSale left join	( ", SqlCreate.FocusData(), " ) as ref1 on TempVipSale.focuscode = ref1.billcode ORDER BY  Time DESC ");

            // With a single element, string.Concat returns cmdText unchanged.
            object[] array = new object[]
            {
                cmdText
            };
            return DbHelperSQL.Query(ConnectMis.ConnectionStringMis(DbName, ClassLibraryMD.TransitCloudCommon.NewInterface), string.Concat(array), dt, SqlCreate.ReturnParameters(new
            {
                dp = (count != 1),
                pageIndex = pageIndex,
                pageSize = pageSize
            }));
        }

        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="VipCardID">会员编号</param>
        /// <param name="LoginId">登录ID（操作员）</param>
        /// <param name="BeginDate">开始日期（时间段）</param>
        /// <param name="EndDate">结束日期（时间段）</param>
        /// <returns>会员充值数据集</returns>
        public override DataTable GetVipCardRecharge(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate,ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            string cmdText = "";
            string sw = string.Empty;
            string strWhere = "";

            if (!string.IsNullOrEmpty(VipCardID))
            {

                // The filter has the same shape as in GetVipCardConsumption, here applied to
                // VipCZDetail.
                strWhere = SqlCreate.WhereCreate(strWhere,"a.VipID", VipCardID,"=");
            }
            if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
            {

                string[] str = SqlCreate.ReturnColumne(4);
                str[0] = strWhere;
                str[1] = "a.BillDate";
                str[2] =  ClassLibraryMD.TransitCloudCommon.ChangeTime(BeginDate);
                str[3] = "a.BillDate";
                str[4] =  ClassLibraryMD.TransitCloudCommon.ChangeTime(EndDate);
                str[5] = "=";
                strWhere =  SqlCreate.CompletePeriodTime(str);

            }

            // SumMoney is reported as 0.00 when payatypeid is 'Bank08'. OperName falls back to the
            // stored a.OperName when no Handheld real name is found. CRQTBillCode and SaleName
            // come from VipCZDetail rows whose checkbillcode equals this bill's code. Because
            // strWhere is placed after the joins, it must begin with its own WHERE or AND keyword
            // for the SQL to parse.
            cmdText = SqlCreate.SelectCloni(cmdText," select a.BillCode, a.BillDate, isnull((case isnull(ref2.RealName,'') when '' then a.OperName else ref2.realname end),'') as OperName, " + DbHelperSQL.fromdb("a.CleanJF") + " as CleanJF, b.billcode as CRQTBillCode,b.realname as SaleName,case when a.payatypeid='Bank08' then 0.00 else a.SumMoney end as SumMoney,a.Payatypeid  from VipCZDetail as a left join (select ref2.RealName, ref1.FocusBillCode from CzdSale as ref1 left join Handheld as ref2 on ref1.focususer = ref2.logid group by ref2.RealName, ref1.FocusBillCode) as ref2 on ref2.FocusBillCode = a.BillCode left join (select ref2.RealName, ref1.checkbillcode from VipCZDetail as ref1 left join Handheld as ref2 on ref2.logid = ref1.OperName group by ref2.RealName, ref1.checkbillcode) as b on a.billcode = b.checkbillcode " + strWhere + " ORDER BY a.BillDate DESC ");
            return DbHelperSQL.Query(ConnectMis.ConnectionStringMis(DbName,ClassLibraryMD.TransitCloudCommon.NewInterface), cmdText, dt, SqlCreate.ReturnParameters(new
            {
                dp = (count != 1),
                pageIndex = pageIndex,
                pageSize = pageSize
            }));
        }
        #endregion

        #region 库存报表

        /// <summary>
        /// 专卖店库存统计
        /// </summary>
        public override DataTable GetXNStockAreaReport(Model.JsonClass.GetPTypeStockQtyObject back)
        {
            DataTable dt = new DataTable();

            // The connection setting for the context is derived from the request object by
            // SPHelperSQL.convertr.
            DbContext context = new DbContext(DBConfig.factory, SPHelperSQL.convertr(back));
            try
            {
                context.BeginTransaction();
                int? count = null;
                // The procedure parameters are positional: BeginDate, EndDate, a fixed
                // '1900-01-01', a single space, an empty string, then ShopID. Reordering them
                // changes what the procedure receives. count is passed as null.
                dt = SPHelperSQL.Query(context, "rp_GetPTypeStockQty_DravaVik", SPHelperSQL.CreateSqlParameterList(back.BeginDate, back.EndDate, "1900-01-01", " ", "", back.ShopID), SPHelperSQL.WithRow(context), count, System.Data.CommandType.StoredProcedure);

                context.Commit();
            }
            catch (Exception)
            {
                // The rollback is guarded because the exception may have come from
                // BeginTransaction itself, before any transaction existed.
                if (context.ExistTransaction())
                {

                    context.Rollback();
                }
                // A bare throw keeps the original stack trace for the caller.
                throw;

            }
            finally
            {
                // The finally block releases the context on both the commit path and the rollback
                // path.
                if (context != null)
                    context.Dispose();

            }
            return dt;


        }

        #endregion
    }

}
