/*
 * Two paged lookups over non-deleted AttributeUsers records, each running its SQL through a
 * DbContext opened and disposed per block. GetWltQuariMexByBuyOrderGathering builds a filter from
 * the customer, department and salesman IDs, counts the matching (Number, Type) groups into total,
 * then reads one page. GetWltQuariMexByBillBackEntryData first looks up the types stored for the
 * given bill numbers. It then picks a number filter and a name column, depending on whether the
 * first type found is 集合单, and uses them for a count and a paged read.
 */
using System;
using System.Data;
using Maticsoft.DBUtility;
using Dapper;
using Model;
using System.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;
namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        //获取业务单转的单据
        public override DataTable GetWltQuariMexByBuyOrderGathering(string ktypeID, string stypeID, ref int total, int page, int pageSize, string DBName)
        {
            //查询结果
            DataTable dt = new DataTable();
            string whereStr = "";//where条件
            string dbstrName = DBPublicService.GetDBName(this, DBName);
            //客户
            if (dbstrName != DBPublicService.属性权限类型_供应商.ToString())
            {
                // The customer filter is added only when the resolved database name differs from
                // the supplier attribute type. The ID passes through EscapeSqlLiteral because it
                // sits inside a quoted literal.
                whereStr = whereStr + " and t.KTypeID = '" + EscapeSqlLiteral(ktypeID) + "'";
            }
            //部门
            whereStr = whereStr + (InParam("YWG", true, " and t.SupplierID", ktypeID));
            //业务
            whereStr = whereStr + (InParam("ywy", false, " and t.MType", stypeID));

            #region sql
            using (DbContext db = DBManageService.GetDbContext(DBContent.CreateConnectionString(), DBName))
            {
                // Rows are grouped by Number and Type before counting, so total is the number of
                // distinct bill/type pairs, not raw rows.
                string countSql = string.Format(@"
select COUNT(1) as Total from (SELECT t.Number,t.Type FROM AttributeUsers t
WHERE t.IsDelete=0 {0}
GROUP BY t.Number,t.Type) as xxx
", whereStr);
                // total is set through ref before the page query runs, so the caller gets the
                // count even when the page itself is empty.
                total = db.ExecuteSingle<int>(countSql, null, null, null, CommandType.Text);

                // Paging happens inside the conedt CTE through limit offset,count, and the outer
                // INNER JOIN keeps only rows whose Number and Type fall in that page. For example,
                // page 3 with pageSize 20 gives limit 40,20. The 起始期 and 截止完结期 columns fall back
                // through ifnull to the earliest and latest CodeDate found in the CTE.
                string sql = string.Format(@"
WITH conedt AS (
  SELECT 
	MAX(CodeDate) CodeDate,t.Number,t.Datetime,c.`Name`,t.Type 
	FROM dbo.AttributeUsers t
	LEFT JOIN dbo.Customer c ON t.Number = c.Number 
	WHERE t.Type in ('集合单','配送收货单','销售对账单','取消要求','送仓单') AND t.IsDelete = 0 
	 GROUP BY t.Number,t.Type limit {1},{2}
)
	SELECT 
	t.*,
  (CASE WHEN BZDW = '集合单' THEN
	(SELECT COUNT(1) FROM (
		SELECT B.Number from AttributeUsers b
		WHERE b.IsDelete = 0 AND 
		EXISTS(SELECT 1 FROM AttributeUsers c WHERE c.IsDelete = 0 AND a.Number = c.Number)
		GROUP BY b.Number
	) d
)
	ELSE '' END) TSL,
a.Batch,
ifnull(a.`起始期`,(SELECT MIN(CodeDate) FROM conedt t WHERE t.Number = a.Number AND t.Type = '到售订单校验')) AS '起始期',
ifnull(a.`截止完结期`,(SELECT MAX(CodeDate) FROM conedt t WHERE t.Number = a.Number AND t.Type = '配送收货单')) AS '截止完结期'
	FROM(
		SELECT a.Number,a.Datetime,CodeDate,t1.RName as Flag,t1.Name,a.Type,Coalesce(t2.Name, t3.Name, '暂无') as BZDW,
		(SELECT C.PiYin FROM BASE.T_UserInfo C WHERE C.UserName = a.UserName)UserJp
		From(
		SELECT FIRST(Number) Number, GROUP_CONCAT(DISTINCT Flag) as Flag,GROUP_CONCAT(DISTINCT Batch) as Batch,
		CodeDate, FIRST(ID) ID,Datetime, Type, FIRST(OtherVchType) OtherVchType, FIRST(UserName) UserName,
		MAX(IF(TYPE = '送仓单', CodeDate, '')) AS '起始期',
		MAX(if(DATEDIFF(NOW(),CodeDate) >= (SELECT CheckGQTS from BASECENTER.T_Auxiliaryptions LIMIT 1) AND(SELECT
		COUNT(1)
		FROM dbo.AttributeUsers t3
        WHERE t3.IsDelete=0 AND t1.Number=t3.Number 
        AND t3.Type IN('到售订单校验','配送收货单') limit 1)<1,CodeDate,'')) AS '截止完结期'
		From AttributeUsers where IsDelete = 0 GROUP BY Number, Type 
		)a 
		Left Join BaseCenter.T_User t1 On a.Number = t1.Number 
		Left Join Business.ERPV3Main.Customer t2 On t1.Number = t2.Number 
		Left Join Business.ERPV3Main.Supplier t3 On t1.Number = t3.Number 
		Where a.Type in ('集合单', '配送收货单', '销售对账单','取消要求','送仓单') 
		{0}
		GROUP BY a.Number, a.Type,a.CodeDate 
	) a
	INNER JOIN conedt t ON a.Number = t.Number 
	AND a.Type = t.Type 
ORDER BY t.CodeDate ,a.起始期
    ", whereStr, ((page - 1) * pageSize), pageSize);
                dt = db.Query(sql, null, null, true, null, CommandType.Text);
            }
            #endregion
            return dt;
        }

        #region 单据编号查询业务单转
        /// <summary>
        /// 单据编号查询业务单转
        /// </summary>
        /// <param name="BillCode">单据编号</param>
        /// <param name="Total">总数</param>
        /// <param name="Page">当前页</param>
        /// <param name="PageSize">每页条数</param> 
        public override DataTable GetWltQuariMexByBillBackEntryData(string BillCode, ref int Total, int Page, int PageSize, string DBName)
        {
            //查询结果
            DataTable dt = new DataTable();
            DataTable TypeDt = new DataTable();
            string whereStr = "";//where条件
                                 //单据编号
            string name = "";
            string Number1 = "";
            string Numberstrs11 = "";
            if (!string.IsNullOrEmpty(BillCode))
            {
                whereStr = whereStr + " and a.Number in (" + BillCode + ")";
            }
            using (DbContext db = DBManageService.GetDbContext(DBContent.CreateConnectionString(), DBName))
            {
                // Grouping by Number and Type means a bill number stored under several types
                // returns several rows here.
                string TypeCountSql = string.Format(@"
select Number, Type from AttributeUsers where IsDelete = 0 GROUP BY Number, Type having Number in ({0})
", BillCode.GetSQLSplit());


                TypeDt = db.Query(TypeCountSql, null, null, true, null, CommandType.Text);
            }
            // With no type rows, the empty table is returned at once and Total is left as the
            // caller passed it.
            if (TypeDt.Rows.Count > 0)
            {
                // Only the first row's Type chooses the branch, even when later rows hold other
                // types.
                if (TypeDt.Rows[0]["Type"].ToString() != "集合单")
                {
                    Number1 = " and (Number) in ('" + BillCode + "')";
                    name = "";
                }
                else
                {
                    //集合单需要查询所有关联的
                    for (int i = 0; i < TypeDt.Rows.Count; i += 1)
                    {
                        if (TypeDt.Rows[i]["Type"].ToString() == "集合单")
                        {
                            // Each 集合单 number is added with a leading comma, and Substring(1) then
                            // drops the first one. For example, rows A and B give ",'A','B'" and
                            // then "'A','B'". At least one number is always added here, because
                            // this branch is only reached when row 0 is 集合单.
                            Numberstrs11 += ",'" + TypeDt.Rows[i]["Number"].ToString() + "'";
                        }
                    }
                    Numberstrs11 = Numberstrs11.Substring(1);
                    Number1 = " and (Number,Contact) in (" + Numberstrs11 + ",'" + BillCode + "')";
                    // name ends with a comma because it is placed in front of the other select
                    // columns.
                    name = " concat('',Group_concat(DISTINCT(case when type='送仓单' then '送仓单' when type='集合单' then '单据转' when type='到售订单校验' then if(flag='-1','到售接收',if(flag='-2','到售审核',if(flag='-3','到售业务单转','到售订单校验'))) else concat('',type,'') end))) as name,";
                }
            }
            else
            {
                return dt;
            }
            using (DbContext db = DBManageService.GetDbContext(DBContent.CreateConnectionString(), DBName))
            {
                string Numberstrs1 = CommonFunction.GetDataTable2Column(TypeDt, "Number", ",").ToSQLSplit();
                // BillCode fills both {0} and {2}. Rows of type 送仓单 and 集合单 are grouped per
                // CodeDate, and other types per Type, so each date of those two types gets its own
                // row.
                string TypeCountSql2 = string.Format(@"select {1}  FIRST(Number) Number, '{0}' as ThistimeEntryType,'{2}' as Title, GROUP_CONCAT(DISTINCT Flag)  Flag,GROUP_CONCAT(DISTINCT Batch) as Batch,
CodeDate, FIRST(ID) ID,Datetime, Type, FIRST(OtherVchType) OtherVchType, FIRST(UserName) UserName
From AttributeUsers where IsDelete = 0 and Number in ({3}) and Type != '付款申请'
GROUP BY Number, if(Type in('送仓单','集合单'),CodeDate,Type)  ", BillCode, name, BillCode, Numberstrs1);
                dt = db.Query(TypeCountSql2, null, null, true, null, CommandType.Text);
            }
            if (dt.Rows.Count > 0)
            {
                // The choice is made again from the first row of this second result. In the 集合单
                // branch, name becomes a constant empty column, and Numberstrs11 is the list
                // collected earlier.
                if (dt.Rows[0]["Type"].ToString() != "集合单")
                {
                    Number1 = " and (Number) in ('" + BillCode + "')";
                    name = "";
                }
                else
                {
                    Number1 = " and (Number,Contact) in (" + Numberstrs11 + ",'" + BillCode + "')";
                    name = "'' as name,";
                }
            }


            #region sql
            using (DbContext db = DBManageService.GetDbContext(DBContent.CreateConnectionString(), DBName))
            {
                string countSql = string.Format(@"
select {1} count(1) as Total from (SELECT t.Number,t.Type FROM AttributeUsers t
WHERE t.IsDelete=0 {0}   GROUP BY t.Number,t.Type) as xxx
", Number1, name);
                // Total is set through ref from this count before the page query embeds it as a
                // column.
                Total = db.ExecuteSingle<int>(countSql, null, null, null, CommandType.Text);

                // BillCode fills {1} and {4}, and the count becomes the Total column of every row.
                // Page 2 with PageSize 10 gives limit 10,10, newest CodeDate first.
                string sql = string.Format(@"select {0} aa.* from (select FIRST(Number) Number, '{1}' as ThistimeEntryType,'{4}' as Title,'{5}' as  Total, GROUP_CONCAT(DISTINCT Flag) as Flag,GROUP_CONCAT(DISTINCT Batch) as Batch,
CodeDate, FIRST(ID) ID,Datetime, Type, FIRST(OtherVchType) OtherVchType, FIRST(UserName) UserName
From AttributeUsers where IsDelete = 0 and Number = '{1}' and Type != '付款申请'
   GROUP BY Number, Type ) as aa  order by CodeDate DESC  limit {2},{3}  ", name, BillCode, (Page - 1) * PageSize, PageSize, BillCode, Total);
                dt = db.Query(sql, null, null, true, null, CommandType.Text);
            }
            #endregion

            return dt;
        }
        #endregion
    }
}
