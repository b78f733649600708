/*
 * Queries customer trading rows from icfinaly and View_GetPirce_Cus, lists customers from t_Item,
 * and adds a trade object to t_BankInfo. Each filter is built as an " AND column='value'" string,
 * with the value passed through SqlEscape. The list methods first run a COUNT(*) to set the ref
 * count and then a ROW_NUMBER query that returns only the requested 1-based page. Each query gets
 * its context from DbContext.CreateContext(DBName), and each reads the first table returned by
 * DBUtilityHelper.ExecuteDataSets.
 */
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, for example a'b
        /// becomes a''b. A null value comes back as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 新增交易对象，返回是否成功
        /// </summary>
        /// <param name="tradeName">交易对象名称</param>
        public override bool AddTrade(string tradeName, string DBName)
        {
            // Looks for a t_BankInfo row with this name whose FBankType is -1, 1 or 3.
            string selSql = string.Format(@"
SELECT 
FBankId 
FROM 
t_BankInfo 
WHERE 
FBankType IN (-1,1,3) 
AND FName = '{0}'", SqlEscape(tradeName));


            var dt = DBUtilityHelper.ExecuteDataSets(DbContext.CreateContext(DBName), selSql)[0];

            // The insert path runs only for a match whose FBankId reads "0". A match with any
            // other FBankId returns false.
            if (dt != null && dt.Rows.Count >= 1)
            {
                if (dt.Rows[0]["FBankId"].ToString() == "0")
                {
                    // The script sets @AcctID to max(FAcctID)+1 and then adds 1 again, so a
                    // maximum of 10 gives 12. It writes that number to the t_compsystemnumber row
                    // for t_BankInfo. It then copies the row whose FBankId was just read into a
                    // new row with that FAcctID.
                    string strSql = string.Format(@"
declare @AcctID int 
set @AcctID  = 0
select @AcctID =  max(FAcctID) +1  from  t_BankInfo
set @AcctID  = @AcctID  +  1
update  HR.SEQUENCED.dbo.t_compsystemnumber set FSysNumber =@AcctID where FTableName ='t_BankInfo'

insert   into  t_BankInfo ( FAcctID, FBankName, FDesc, FBankType, FInterID, FName, FBankDesc )
select    @AcctID, FName,FName,FBankType,  FBankID, FName, FAcctNumber
from t_bankInfo where  FBankId = {0}", dt.Rows[0]["FBankId"]);
                    // Success means the batch reported more than zero affected rows.
                    return DBUtilityHelper.ExecuteNonQuery(DbContext.CreateContext(DBName), strSql) > 0;
                }
                else
                {
                    return false;
                }
            }

            selSql = string.Format(@"SELECT FOperatorID AS FBankID FROM Sys_operatorUser WHERE FName = '{0}'", SqlEscape(tradeName));
            if (DBUtilityHelper.ExecuteNonQuery(DbContext.CreateContext(DBName), selSql) > 0)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// 获取客户卡片财务往来账款
        /// </summary>
        /// <param name="loginId">登录用户ID</param>
        /// <param name="cusname">手机号码</param>
        /// <param name="nub">客户名称</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="page">页数</param>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string term = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                // In this method loginId filters FrClass, cusname filters FTel and nub filters
                // FNumber.
                term = term + string.Format(" AND FrClass='{0}'", SqlEscape(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                term = term + string.Format(" AND FTel='{0}'", SqlEscape(cusname));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                term = term + string.Format(" AND FNumber='{0}'", SqlEscape(nub));
            }


            // The total row count comes from View_GetPirce_Cus with the same filter, while the
            // page rows come from icfinaly.
            string selSql = @"SELECT COUNT(*) FROM View_GetPirce_Cus WHERE 1 = 1" + term;

            DataTable dt2 = DBUtilityHelper.ExecuteDataSets(DbContext.CreateContext(DBName), selSql)[0];

            count = Convert.ToInt32(dt2.Rows[0][0].ToString());


            // Unions sale rows (Punit 1, OrdID prefix S, SortedType 3) with return rows (Punit -1,
            // prefix R, SortedType 5). Both apply FPriceSaleAmount+FSaleAmount>0 plus the filter
            // at {2}. A single total row (SortedType 9) sums FSaleAmount, FReturnPrice and
            // FTotalAmount over the same filtered rows. Rows are numbered by date in yyyymmdd
            // form, then SortedType, then FBillNo. Page 3 with pageSize 20 keeps numbers 41 to 60.
            string selectSql = string.Format(
            @"
SELECT * FROM (SELECT Row_Number() OVER (ORDER BY convert(varchar(12),FDate,112) , SortedType,FBillNo) as ROWNUMBER, * FROM (
Select * from ( Select 
                'S'+  FBillNo +'U'+cast(Fitemid as varchar(50))  as OrdID,
                FDate,
                'Sale'  as  TypeName,
                FBillNo,
                FSEName,
				cast(0 as  decimal(18,6)) as  DRate,
				0 as  FIntDays,
				cast(0 as  decimal(18,6))  as FYGBalance,
                FNumber,
                FName,
				cast(0 as  decimal(18,6)) as SumFamount,
                Fqty,
                price,
                FAuxUnitName,
                FUnit,
                FSaleAmount,
                FReturnPrice,
				cast(0 as  decimal(18,6))  as  FReceivedAmount,
                FTotalAmount,
                3 SortedType,
                FTel
            from icfinaly
                Where   Punit = 1
                and FPriceSaleAmount+FSaleAmount>0{2}
            union all
                Select
                   'R' +  FBillNo +'U'+cast(Fitemid as varchar(50))   as OrdID,
                    FDate,
                    'Re'  as TypeName,
                    FBillNo FBillNo,
                    FSEName,
				    cast(0 as  decimal(18,6)) as DRate,
				    0 as FIntDays,
				    cast(0 as  decimal(18,6))  as FYGBalance,
                    FNumber,
                    FName,
				    cast(0 as  decimal(18,6)) as SumFamount,
                    Fqty,
                    price,
                    FAuxUnitName,
                    FUnit,
                    FSaleAmount,
                    FReturnPrice,
				    cast(0 as  decimal(18,6)) as  FReceivedAmount,
					FTotalAmount,
                    5 as SortedType,
                    FTel
                from icfinaly
                Where   Punit = -1
                AND FPriceSaleAmount + FSaleAmount>0{2}
            ) t  where 1=1
 union all
Select * from (
				Select C.* from (
					select 
							Cast('0' as varchar(50)) as OrdID,
							' ' as FDate,
							'合计:' as TypeName,
							' ' as  FBillNo,
							' ' as  FSEName,
							cast(0 as  decimal(18,6)) as  DRate,
							0 FIntDays,
							 cast(0 as decimal(18,6)) as FYGBalance,
							' ' as  FNumber,
							' ' as  FName,
							cast(0 as decimal(18,6))  as  SumFamount,
							cast(0 as decimal(18,6))  as  Fqty,
							cast(0 as decimal(18,6))  as  price,
							' ' as  FAuxUnitName,
							'件'  as  FUnit,
							SUM(FSaleAmount) as  FSaleAmount,
							SUM(FReturnPrice) as FReturnPrice,
							 0 as  FReceivedAmount,
							 SUM(FTotalAmount) as  FTotalAmount,
							9 SortedType,
							' ' as  FTel
					from ( 
							Select 
								'S'+  FBillNo +'U'+cast(Fitemid as varchar(50))  as OrdID,
								FDate,
								'Sale'  as  TypeName,
								FBillNo,
								FSEName,
								cast(0 as  decimal(18,6)) as  DRate,
								0 FIntDays,
								 cast(0 as decimal(18,6)) as FYGBalance,
								FNumber,
								FName,
								cast(0 as decimal(18,6)) as SumFamount,
								Fqty,
								price,
								FAuxUnitName,
								FUnit,
								FSaleAmount,
								FReturnPrice,
				cast(0 as  decimal(18,6))  as  FReceivedAmount,
								FTotalAmount,
								3 SortedType,
								FTel
							from icfinaly
							Where
								Punit = 1
							and FPriceSaleAmount+FSaleAmount>0{2}
						union all
							Select
								'R' +  FBillNo +'U'+cast(Fitemid as varchar(50))   as OrdID,
								FDate,
								'Re'  as TypeName,
								FBillNo FBillNo,
								FSEName,
								cast(0 as  decimal(18,6)) as  DRate,
								0 FIntDays,
								 cast(0 as decimal(18,6)) as FYGBalance,
								FNumber,
								FName,
								cast(0 as decimal(18,6)) as SumFamount,
								Fqty,
								price,
								FAuxUnitName,
								FUnit,
								FSaleAmount,
								FReturnPrice,
				cast(0 as  decimal(18,6))  as  FReceivedAmount,
								FTotalAmount,
								5 as SortedType,
								FTel
							from icfinaly
							Where
								Punit = -1
							AND FPriceSaleAmount + FSaleAmount>0{2}
					)a 
					where 1=1
				) C
			) t
)d) tt
  Where (ROWNUMBER>({1}-1)*{0} and ROWNUMBER <= ({1}*{0})) Order By ROWNUMBER;", pageSize, page, term);


            return DBUtilityHelper.ExecuteDataSets(DbContext.CreateContext(DBName), selectSql)[0];

        }

        /// <summary>
        /// 获取当前所有的客户的名称
        /// </summary>
        public override DataTable GetCusName(string DBName)
        {
            // Returns undeleted t_Item rows of item class 1, renamed to id, name, ParentID and
            // Depth.
            string selSql = @"SELECT  FItemID as id ,FName as name ,ParentId as ParentID, depth as Depth  FROM t_Item WHERE FItemClassID =1 and FDeleted = 0";
            var dt = DBUtilityHelper.ExecuteDataSets(DbContext.CreateContext(DBName), selSql)[0];
            return dt;
        }

        /// <summary>
        /// 获取客户往来汇总
        /// </summary>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string term = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                term = term + string.Format(" AND FrClass='{0}'", SqlEscape(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                // Unlike GetData, here cusname filters FName and nub filters FTel.
                term = term + string.Format(" AND FName='{0}'", SqlEscape(cusname));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                term = term + string.Format(" AND FTel='{0}'", SqlEscape(nub));
            }

            string selSql = @"SELECT COUNT(*) FROM View_GetPirce_Cus WHERE 1 = 1" + term;

            DataTable dt2 = DBUtilityHelper.ExecuteDataSets(DbContext.CreateContext(DBName), selSql)[0];
            count = Convert.ToInt32(dt2.Rows[0][0].ToString());

            // Groups by FName and FTel. Return rows have price and FReturnPrice negated, so the
            // sums net returns against sales, and avgprice is a sum of prices. The filter at {2}
            // applies to T, so it may only use the columns selected into T: FrClass, FName, FTel,
            // Fqty, price and FReturnPrice.
            string sql = 
@"Select 
	FName,FTel,sum(Fqty) as Fqty,sum(price)avgprice,sum(FReturnPrice) as FReturnPrice 
from ( 
		Select 
			FrClass,
			FName,
			FTel,
			Fqty,
			price*-1 price,
			FReturnPrice*-1 FReturnPrice 
		from  icfinaly 
		Where
			Punit=-1
		AND FPriceSaleAmount+FSaleAmount>0
		union all
		Select 
			FrClass,
			FName,
			FTel,
			Fqty,
			price,
			FReturnPrice 
		from  icfinaly 
		Where 
			Punit=1 
		and FPriceSaleAmount+FSaleAmount>0
)T WHERE 1 = 1{2}
group by FName,FTel";

            // The inner SQL is concatenated before string.Format runs, so its {2} is filled here,
            // and any other brace in it would break the format.
            string selectSql = string.Format(@"
SELECT * FROM (SELECT Row_Number() OVER (ORDER BY TT.FName,FTel) as ROWNUMBER, * FROM (" + sql + @")TT 
  ) t  Where (ROWNUMBER>({1}-1)*{0} and ROWNUMBER <= ({1}*{0})) Order By ROWNUMBER;", pageSize, page, term);


            return DBUtilityHelper.ExecuteDataSets(DbContext.CreateContext(DBName), selectSql)[0];

        }
        /// <summary>
        /// 客户卡片
        /// </summary>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            DataTable returntable = new DataTable();
            string where = "";
            // btypeid filters t.FName and loginid filters t.FTel. The two dates bound t.FDate
            // inclusively and are compared as quoted literals.
            if (!string.IsNullOrEmpty(btypeid))
            {
                where = string.Format(@"{0} AND t.FName = '{1}'",
                        where, SqlEscape(btypeid));
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                where = string.Format(@"{0} AND t.FTel = '{1}'",
                           where, SqlEscape(loginid));
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                where = string.Format(@"{0} AND t.FDate >= '{1}'",
                       where, SqlEscape(begindate));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                where = string.Format(@"{0} AND t.FDate <= '{1}'",
                        where, SqlEscape(enddate));
            }




            DbContext con = DbContext.CreateContext(DBName);

            try
            {


                // Sends one batch of two statements. The first is a COUNT(*) over both Punit
                // values. The second returns the paged rows, and the same filter {0} is reused in
                // all three places. The window bounds are computed in C#: page 2 with pageSize 10
                // gives BETWEEN 11 AND 20. The FName column is an HTML snippet in which zero
                // amounts show as '-', and return rows have their quantity and price negated.
                string sql = string.Format(
            @"
SELECT COUNT(*) FROM icfinaly t
WHERE t.Punit IN (1,-1) AND t.FPriceSaleAmount+t.FSaleAmount>0 {0}
SELECT * FROM (
   SELECT ROW_NUMBER() OVER (ORDER BY convert(varchar(12),FDate,112) , SortedType,FBillNo) as ordid, * FROM (
        SELECT 
            'S'+  FBillNo +'U'+cast(Fitemid as varchar(50))FBillNo,
			FDate,	 
			FSEName,
			DRate,
			FIntDays,
			FYGBalance,
			case when FAmount=0 then '-' else convert(varchar(20),FAmount)  end as SUMFDalance, 
			' ' AS Fremark, 
			'<i class=text-primary>销售数量: <b>'+cast(Fqty as varchar(30))+'</b></i><i class=text-primary>销售金额: <b>'+Case when FSaleAmount=0 then '-' else cast(Convert(decimal(24,2),FSaleAmount) as varchar(30))end+'</b></i><i class=text-primary>退货单价: <b>'+case when FReturnPrice=0 then '-' else cast(Convert(Decimal(24,2),FReturnPrice)as varchar(30))end+'</b></i><i class=text-primary>结账金额: <b>'+case when FReceivedAmount=0 then '-' else cast(Convert(Decimal(24,2),FReceivedAmount*-1) as varchar(30))end+'</b></i><i class=text-primary>结转金额: <b>'+case when FTotalAmount=0 then '-' else cast(jzMONEY as varchar(30))end+'</b></p><p>销售单价: <b>'+case when price=0 then '-' else cast(price as varchar(30))end+'</b></p>' As FName, 
			Fqty as SumFamount, 
			Fqty as F1qty, 
			price as FPrice, 
			' ' as F1PName, 
			' ' as FUnitName, 
			Punit, 
			3 SortedType 
		FROM icfinaly t 
		Where t.Punit=1 {0} 
		and t.FPriceSaleAmount+t.FSaleAmount>0
     union all 
       SELECT 
			'R' +  FBillNo +'U'+cast(Fitemid as varchar(50)) FBillNo, 
			FDate, 
            FSEName,
            DRate,
            FIntDays,
			FYGBalance,
			case when FAmount=0  then '-' else convert(varchar(20),FAmount)   end as SUMFDalance, 
			' ' As Fremark, 
			'<i class=text-danger>销售数量: <b>'+cast(Fqty*-1 as varchar(30))+'</b></i><i class=text-danger>销售单价: <b>'+case when FSaleAmount=0 then '-' else cast(Convert(decimal(24,2),FSaleAmount) as varchar(30))end+'</b><i class=text-danger>退货单价: <b>'+case when FReturnPrice=0 then '-' else cast(Convert(Decimal(24,2),FReturnPrice*-1)as varchar(30))end+'</b></i><i class=text-danger>结账金额: <b>'+case when FReceivedAmount=0 then '-' else cast(Convert(Decimal(24,2),FReceivedAmount*-1) as varchar(30))end+'</b></i><i class=text-danger>结转金额: <b>'+case when FTotalAmount=0 then '-' else cast(jzMONEY as varchar(30))end+'</b></p><p>销售单价: <b>'+case when price=0 then '-' else cast(price*-1 as varchar(30))end+'</b></p>' As FName, 
			Fqty*-1 as SumFamount, 
			Fqty*-1 as F1qty, 
			price*-1 as FPrice, 
			' ' as F1PName, 
			' ' as FUnitName, 
			Punit, 
			5 As SortedType 
		FROM icfinaly t 
		Where t.Punit=-1 {0} 
		AND t.FPriceSaleAmount+t.FSaleAmount>0
    )AA
) tt
WHERE ordid BETWEEN {1} AND {2}
ORDER BY ordid", where, (page - 1) * pageSize + 1, page * pageSize);

                //获取数据
                DataTable[] tablesData = DBUtilityHelper.ExecuteDataSets(con, sql);
                // Rows and count are taken only when both result sets come back. Otherwise an
                // empty DataTable is returned and count keeps the caller's value.
                if (tablesData.Count() > 1)
                {
                    returntable = tablesData[1];
                    count = Convert.ToInt32(tablesData[0].Rows[0][0].ToString());
                }
            }
            finally
            {
                // The finally block releases the context even when the query throws.
                if (con != null) DbContext.Destroy(con);
            }

            return returntable;
        }
    }
}
