/*
 * Runs the receivable, payable, voucher and audit-count queries for ElvaRex_3 against a named ERP
 * database. GetAuditBillQty calls a stored procedure with SqlParameter values. Every other method
 * builds SQL text by concatenation or string.Format and passes each caller string through
 * EscapeSql first. GetReceivableList and GetPayableList each call their matching before-data
 * method first to fill the ref opening balance, then run one UNION ALL query whose rows carry
 * sortCode and sort as ordering keys. The methods here keep no fields of their own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Model.JsonClass;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// Passes twelve positional parameters to the procedure named by
        /// ConstHelper.GetSend_Erp_COST_Sellout. Only the receiver, account, database name, bill
        /// type and bill name come from the model; the agency, supervisor, date and type ID
        /// parameters are sent as empty strings.
        /// </summary>
        public override DataTable GetAuditBillQty(GetAuditBillQty model)
        {
            DataTable dt = new DataTable();
            IDataParameter[] paramters = new IDataParameter[12];
            paramters[0] = new SqlParameter("@ReceiveP", model.UserName);
            paramters[1] = new SqlParameter("@Account", model.UserCode);
            paramters[2] = new SqlParameter("@DataBaseName", model.DbName);
            paramters[3] = new SqlParameter("@AgencyCode", "");
            paramters[4] = new SqlParameter("@SupervisorPowerCode", "");
            paramters[5] = new SqlParameter("@StartDate", "");
            paramters[6] = new SqlParameter("@BillType", model.BillType);
            paramters[7] = new SqlParameter("@BillName", model.BillName);
            paramters[8] = new SqlParameter("@EndDate", "");
            paramters[9] = new SqlParameter("@KTypeID", "");
            paramters[10] = new SqlParameter("@ETypeID", "");
            paramters[11] = new SqlParameter("@MgPageType", "网络版");//APP端传参时不能传 电脑网络版
            return DbHelperSQLP.RunProcedureDataTable(model.DbName, ConstHelper.GetSend_Erp_COST_Sellout, paramters, dt);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, so O'Neil
        /// becomes O''Neil. Null is returned as null, which concatenates into the SQL as an empty
        /// string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// True when t_Stock has a row whose Para1 matches the bill type and ETypeID matches the ID
        /// under the '摘要' data set, that is, when the query result is not null or empty; the
        /// LinkKind value itself is not read.
        /// </summary>
        private bool GetIfAudit(string DbName, string ETypeID_, string BillType)
        {
            string cmd = "";
            cmd = " select LinkKind from t_Stock where Para1='" + EscapeSql(BillType) + "' and ETypeID='" + EscapeSql(ETypeID_) + "' and DataSetName='摘要'";

            return !DbHelperSQLP.QueryAllServer(DbName, cmd).IsNullOrEmpty() ? true : false;
        }

        /// <summary>
        /// Sums FYSFin of t_BalanceSheet for one FInterID over every period before the start month:
        /// rows in the same year with an earlier month, or in any earlier year. For a start in
        /// month 5, months 1 to 4 of that year and all earlier years count, and month 5 does not.
        /// </summary>
        public decimal GetReceivBeforeData(string DbName, string starttime, string BTypeID_)
        {
            decimal beforedata = 0;
            string cmd = "";
            cmd = "select SUM(t_BalanceSheet.FYSFin) as FYSFin from t_BalanceSheet, (select Convert(datetime,'" + EscapeSql(starttime)
                + "') as StartTime) p where ((YEAR(FDate) = YEAR(p.StartTime) and MONTH(FDate)<MONTH(p.StartTime) and FInterID='" + EscapeSql(BTypeID_)
                + "') or (YEAR(FDate)<YEAR(p.StartTime) and FInterID='" + EscapeSql(BTypeID_)
                + "'))";
            DataTable bfdataFYS = new DataTable();
            bfdataFYS = DbHelperSQL.QueryAllServer(DbName, cmd, bfdataFYS);
            // SUM over no matching rows still yields one row holding NULL, so this check keeps the
            // result at 0 rather than passing an empty string to Convert.ToDecimal.
            if (bfdataFYS.Rows.Count > 0 && bfdataFYS.Rows[0]["FYSFin"] != DBNull.Value)
            {
                beforedata = Convert.ToDecimal(bfdataFYS.Rows[0]["FYSFin"].ToString());
            }
            return beforedata;
        }

        public override DataTable GetReceivableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            DataTable dt = new DataTable();
            // Filled before the query so the caller gets the opening balance through the ref
            // parameter. Inside the SQL below the value is spliced in after a '--' line comment,
            // so the total row's balance is always the literal '0'.
            beforedata = GetReceivBeforeData(model.DbName, model.SearchRule.date, model.SearchRule.BTypeID);

            // {0} is the escaped date, {1} the user name and {2} the customer ID. sortCode 1 reads
            // t_BalanceSheet for the month two months before the date. Both sortCode 2 blocks and
            // sortCode 3 read open ICSale amounts in the date's month: FCheckTotal-FARPaid,
            // FInvoiceTotal-FARPaid, and the negated check amount where FInvoiceTotal is nonzero.
            // sortCode 5 is the total row. A sale matches only when CustID equals the ID and
            // FChildID equals the largest FChildID in t_customer with that FNumber.
            string cmd = string.Format(@"select 
1 as sortCode ,
''Month , 
a.FYSFin as BeginningReceivableBalance,
'期初应收账款金额' as [GroupName],
'{0}' as date ,
'{1}' as Operator ,
'{2}' as BTypeID ,
'0' as sort from t_BalanceSheet a 
where Year(a.FDate)=Year(DATEADD(mm,-2,Convert(datetime,'{0}')))
and Month(a.FDate)=Month(DATEADD(mm,-2,Convert(datetime,'{0}')))

union all 

select 2 as sortCode,
convert(varchar,datepart(mm,Convert(datetime,'{0}'))) + '月份' as Month ,
FCheckTotal-FARPaid as BeginningReceivableBalance,
 ''  as [GroupName],
'{0}' as date ,
'{1}' as Operator ,
'{2}' as BTypeID ,
ROW_NUMBER()over(order by FTranType desc) as sort
from ICSale
where datediff(mm,Convert(datetime,'{0}'),FDate) =0 and FCheckTotal-FARPaid!=0
and FTranType=21 and FStatus=1 and FSelTranType=2
and CustID='{2}'
and FChildID=(select max(FChildID) from t_customer where FNumber='{2}') 

union all 

select 3 as sortCode,
convert(varchar,datepart(mm,Convert(datetime,'{0}'))) + '月份' as Month ,
0-a.FCheckTotal+a.FARPaid as BeginningReceivableBalance,
 ''  as [GroupName],
'{0}' as date ,
'{1}' as Operator ,
'{2}' as BTypeID ,
ROW_NUMBER()over(order by a.FTranType desc) as sort
from ICSale a
left join t_Organization b on a.FDeptID=b.FItemID
left join t_Emp c on a.FEmpID=c.FItemID
left join t_Organization d on a.FManageType=d.FItemID    
 where datediff(mm,Convert(datetime,'{0}'),a.FDate) =0 and FCheckTotal-FARPaid!=0 and FInvoiceTotal !=0
and a.FTranType=21 and a.FStatus=1 and a.FSelTranType=2
and a.CustID='{2}'
and a.FChildID=(select max(FChildID) from t_customer where FNumber='{2}') 

union all 
select 2 as sortCode,
convert(varchar,datepart(mm,Convert(datetime,'{0}'))) + '月份' as Month ,
FInvoiceTotal-FARPaid as BeginningReceivableBalance,
 ''  as [GroupName],
'{0}' as date ,
'{1}' as Operator ,
'{2}' as BTypeID ,
ROW_NUMBER()over(order by FTranType desc) as sort
from ICSale
where datediff(mm,Convert(datetime,'{0}'),FDate) =0 and FCheckTotal-FARPaid!=0
and FTranType=21 and FStatus=1 and FSelTranType=2
and CustID='{2}'
and FChildID=(select max(FChildID) from t_customer where FNumber='{2}') 

union all

select
5 as sortCode,
'总额合计' as Month ,
'0' as BeginningReceivableBalance,
--'" + beforedata + @"' as BeginningReceivableBalance,
'' as [GroupName],
'{0}' as date ,
'{1}' as Operator ,
'{2}' as BTypeID ,
'' as sort
", EscapeSql(model.SearchRule.date), EscapeSql(model.UserName), EscapeSql(model.SearchRule.BTypeID));
            // The query has no ORDER BY, so the server decides row order; sortCode and sort are
            // the ordering keys each row carries.
            return DbHelperSQL.QueryAllServer(model.DbName, cmd, dt);
        }

        /// <summary>
        /// Same period rule as GetReceivBeforeData, but it sums FYFFin. The sum is aliased FYSFin
        /// because that is the column name the read below looks up.
        /// </summary>
        public decimal GetPayBeforeData(string DbName, string starttime, string BTypeID_)
        {
            decimal beforedata = 0;
            string cmd = "";
            cmd = "select SUM(t_BalanceSheet.FYFFin) as FYSFin from t_BalanceSheet, (select Convert(datetime,'" + EscapeSql(starttime)
                + "') as StartTime) p where ((YEAR(FDate) = YEAR(p.StartTime) and MONTH(FDate)<MONTH(p.StartTime) and FInterID='" + EscapeSql(BTypeID_)
                + "') or (YEAR(FDate)<YEAR(p.StartTime) and FInterID='" + EscapeSql(BTypeID_)
                + "'))";

            DataTable bfdataFYF = new DataTable();
            bfdataFYF = DbHelperSQL.QueryAllServer(DbName, cmd, bfdataFYF);
            if (bfdataFYF.Rows.Count > 0 && bfdataFYF.Rows[0]["FYSFin"] != DBNull.Value)
            {
                beforedata = Convert.ToDecimal(bfdataFYF.Rows[0]["FYSFin"].ToString());
            }
            return beforedata;
        }

        public override DataTable GetPayableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            DataTable dt = new DataTable();
            // As in GetReceivableList, the opening figure reaches the caller only through the ref
            // parameter.
            beforedata = GetPayBeforeData(model.DbName, model.SearchRule.date, model.SearchRule.BTypeID);

            // sortCode 1 reads FYFFin from t_BalanceSheet for two months before the date. sortCode
            // 2 lists FTranType 70 purchases in the date's month for supplier {2}, labelled by
            // their own month. It skips any FInterID that t_ICLink records as FOidC for type 7 to
            // type 70 links. sortCode 3 covers the date's whole year with
            // -FReturns+FKickBack-FHexAmt and needs a non-empty supplier name through the inner
            // join. sortCode 5 is the total row.
            string cmd = string.Format(@"select 
1 as sortCode ,
''Month , 
[FYFFin] as FollowFunds,
'期初应付账款金额 ' as [GroupName],
'{0}' as date ,
'{1}' as Operator ,
'{2}' as BTypeID ,
'0' as sort
from t_BalanceSheet 
where Year(FDate)=Year(DATEADD(mm,-2,Convert(datetime,'{0}')))
and Month(FDate)=Month(DATEADD(mm,-2,Convert(datetime,'{0}')))
union all
select 
2 as sortCode, 
convert(varchar,datepart(mm,a.FDate)) + '月份' as Month, 
a.FHexAmt as FollowFunds,
'' as [GroupName],
'{0}' as date,
'{1}' as Operator, 
'{2}' as BTypeID,
ROW_NUMBER()over(order by a.FInterID desc) as sort
from ICPurchase a
where datediff(mm,Convert(datetime,'{0}'),a.FDate) =0 and a.FHead!='' and a.FTranType=70
and a.FStatus=1 and a.FSelTranType=2
 and a.FInterID not in (select Distinct FOidC  
				from  t_ICLink  
				where FRelatedIDC !=0 and FRelatedIDB != 0 and FSTypeIDB = 7 and FSTypeIDC = 70)
and a.FSupplyID='{2}'
union all 

select 3 as sortCode,
convert(varchar,datepart(mm,b.FDate)) + '月份' as Month,
 0-b.FReturns+b.FKickBack-b.FHexAmt as FollowFunds,
'' as [GroupName],
'{0}' as date,
'{1}' as Operator,
'{2}' as BTypeID,
ROW_NUMBER()over(order by b.FInterID desc) as sort from ICPurchase as b inner join
t_Supplier as a on b.FSupplyID=a.FitemID
left join t_Department c on b.FDeptID=c.FItemID
left join t_Organization f on b.FManageType=f.FItemID 
left join t_Emp as e on b.FEmpID=e.FItemID 
 where
b.FTranType=70 and a.FName!='' and YEAR(b.FDate) = YEAR(Convert(datetime,'{0}'))
and b.FStatus=1 and b.FSelTranType=2
and b.FSupplyID='{2}'
union all
select
5 as sortCode,
'总额合计' as Month ,
'0' as FollowFunds,
--'" + beforedata + @"' as FollowFunds,
'' as [GroupName],
'{0}' as date ,
'{1}' as Operator ,
'{2}' as BTypeID ,
'' as sort
", EscapeSql(model.SearchRule.date), EscapeSql(model.UserName), EscapeSql(model.SearchRule.BTypeID));
            return DbHelperSQL.QueryAllServer(model.DbName, cmd, dt);
        }

        /// <summary>
        /// 记账凭证查询
        /// </summary>
        /// <param name="ename">业务员名称</param>
        /// <param name="edate">结束时间</param>
        /// <param name="DbName">ERP账套名称</param>
        /// <returns></returns>
        public override DataTable GetRalvetix(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string cmd = "";
            string whereSupply = "";
            string whereStockName = "";
            // With no name, both filters stay empty and every voucher line up to the end date is
            // returned.
            if (!string.IsNullOrEmpty(ename))
            {
                // Debit-side lines are narrowed to employee names taken from t_Emp rows with this
                // full name and FTypeID 0 or 1.
                whereSupply = "and  (t_Emp.FName in (select FName from t_Emp where FFullName='" + EscapeSql(ename) + "' and FTypeID in (0,1)))";

                // Credit-side lines are narrowed to t_Stock entries whose parent is the t_Stock
                // item with this name.
                whereStockName = "and (t_Stock.FParentID in (select FItemID from t_Stock where FName='" + EscapeSql(ename) + "'))";
            }

            // UNION, which also drops duplicate rows, joins two halves: values above 0 are marked
            // 'A' in dSign and values at or below 0 are marked 'B' in cSign. The voucher label
            // adds '记-' when Fvchnum is 1000 or more and keeps its last three digits, so 1234
            // gives '记-234' and 56 gives '56'. The outer filter keeps dates from the first day of
            // the start month, read from t_Selllist row FSelID '0'. The month is padded to two
            // digits, so 3 becomes '03'. That subquery must return at most one row, or SQL Server
            // raises an error.
            cmd = @"select
x1.FDate Date,x1.Pz 凭证字,x1.科目代码,x1.科目名称,x1.核算项目类别,x1.核算项目,x1.部门代码,x1.部门
,x1.职员代码,x1.职员,x1.dSign,x1.cSign,左,右
 from (
 select y.FDate
 ,(CASE WHEN y.Fvchnum/1000>=1 THEN '记-' ELSE '' end)+convert(varchar(50),y.Fvchnum%1000)  [Pz]
 , ind.AcctName 科目名称,acct.[FNumber] 科目代码, ind1.AcctName 核算项目类别, ind.Value 核算项目
 , t_Stock.[FNumber] 部门代码, t_Stock.[FFullName] 部门,t_Emp.[FNumber] 职员代码,t_Emp.[FName] 职员
 , 'A' dSign,'' cSign, ind.Value 左,'' 右
 FROM AS_Account y
 LEFT JOIN AS_Account_InitData ind ON ind.FInterID=y.FInterID
 LEFT JOIN t_Account acct ON acct.[FFullName]=ind.AcctName
 LEFT JOIN AS_Account_Class_FlexItemInfo acctClass ON acctClass.FInitInterID=ind.FInitInterID AND acctClass.FFlexID IN (5,4)
 LEFT JOIN t_Stock ON t_Stock.FItemID=acctClass.FFlexItemID AND (t_Stock.FNumber LIKE '450.03.105.01.%' OR t_Stock.FNumber LIKE '460.04.101.%')
 LEFT JOIN t_Emp ON t_Emp.FItemID=acctClass.FFlexItemID AND t_Emp.FBrNo='0'
 LEFT JOIN AS_Account_Class_Info ind1 ON ind1.F_Detail=1 AND ind1.TypeID=acct.AssistProp
 WHERE ind.[Value]>0 AND y.Period!=0 AND (y.FDate <= Convert(datetime,'" + EscapeSql(edate) + "'))" + whereSupply + @"
 union
 select y.FDate
 ,(CASE WHEN y.Fvchnum/1000>=1 THEN '记-' ELSE '' end)+convert(varchar(50),y.Fvchnum%1000)  [Pz]
 , ind.AcctName 科目名称,acct.[FNumber] 科目代码, ind1.AcctName 核算项目类别, ind.Value 核算项目
 , t_Stock.[FNumber] 部门代码, t_Stock.[FFullName] 部门,t_Emp.[FNumber] 职员代码,t_Emp.[FName] 职员
 , '' dSign,'B' cSign, ind.Value 左,'' 右
 FROM AS_Account y
 LEFT JOIN AS_Account_InitData ind ON ind.FInterID=y.FInterID
 LEFT JOIN t_Account acct ON acct.[FFullName]=ind.AcctName
 LEFT JOIN AS_Account_Class_FlexItemInfo acctClass ON acctClass.FInitInterID=ind.FInitInterID AND acctClass.FFlexID IN (5,4)
 LEFT JOIN t_Stock ON t_Stock.FItemID=acctClass.FFlexItemID AND (t_Stock.FNumber LIKE '450.03.105.01.%' OR t_Stock.FNumber LIKE '460.04.101.%')
 LEFT JOIN t_Emp ON t_Emp.FItemID=acctClass.FFlexItemID AND t_Emp.FBrNo='0'
 LEFT JOIN AS_Account_Class_Info ind1 ON ind1.F_Detail=1 AND ind1.TypeID=acct.AssistProp
 WHERE ind.[Value]<=0 AND y.Period!=0 AND (y.FDate <= Convert(datetime,'" + EscapeSql(edate) + "'))" + whereStockName + @"
)x1 where x1.FDate>=(
                    SELECT  FYear + '-' + RIGHT('0' + CONVERT(VARCHAR(5), FBeginMonth), 2) + '-01'
                    FROM    [t_Selllist]
                    WHERE   [FSelID] = '0'
                  )";

            return DbHelperSQL.QueryAllServer(DbName, cmd, dt);
        }
    }
}
