/*
 * Reads and updates customer-related rows in the database named by DBName through DbHelperSQL. It
 * covers a signed-bill image listing, a senior call plan update, a free-form select, a paged list
 * of customers with contract text or images, and a stored-procedure lookup of customers under a
 * lode. Each method builds its own DbHelperSQL from Connection.Constr() and DBName, runs its SQL,
 * and returns either the first result table or the executed count. The methods share no state. The
 * one required call order is inside GetCustomerSignBillImage, which sets the ref count from a
 * first query before running the listing query.
 */
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {

        /// <summary>
        /// 获取签单图片
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="etypeid"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="zero"></param>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public override DataTable GetCustomerSignBillImage(string btypeid, string etypeid, string begindate, string enddate, string zero, int page, int pagesize, ref int count, string DBName)
        {
            // Three customer-filter fragments are built side by side, one for each UNION ALL
            // branch (aliases b, e and d), so the same filter can reach every branch under that
            // branch's own alias.
            string btypenameWhere = "";
            string etypenameWhere = "";
            string depotnameWhere = "";
            string gyWhere = "";
            string whereString = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                // All three fragments bind the single @btypeid parameter. For example, a non-empty
                // btypeid adds " and b.Id=@btypeid" to the b branch, and the same text with e and
                // d to the other two.
                btypenameWhere = btypenameWhere + " and b.Id=@btypeid";
                etypenameWhere = etypenameWhere + " and e.Id=@btypeid";
                depotnameWhere = depotnameWhere + " and d.Id=@btypeid";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                // gyWhere stays empty unless etypeid is given, and it is placed once in the outer
                // WHERE ({3}) rather than in a branch.
                gyWhere = gyWhere + " and e.Id=@etypeid";
            }
            // The date range is added only when both ends are present, so a single given date
            // applies no date filter at all. Both bounds are inclusive (>= and <=).
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // Each six-slot array appends the same range to one fragment, and its last slot is
                // empty. Concat then yields text such as " and b.Id=@btypeid and a.Date >=
                // @begindate and a.Date <= @enddate".
                string[] auxKey = new string[6];
                auxKey[0] = btypenameWhere;
                auxKey[1] = " and a.Date >= ";
                auxKey[2] = "@begindate";
                auxKey[3] = " and a.Date <= ";
                auxKey[4] = "@enddate";
                auxKey[5] = "";
                btypenameWhere = string.Concat(auxKey);
                string[] auxKey2 = new string[6];
                auxKey2[0] = etypenameWhere;
                auxKey2[1] = " and a.Date >= ";
                auxKey2[2] = "@begindate";
                auxKey2[3] = " and a.Date <= ";
                auxKey2[4] = "@enddate";
                auxKey2[5] = "";
                etypenameWhere = string.Concat(auxKey2);
                string[] auxKey3 = new string[6];
                auxKey3[0] = depotnameWhere;
                auxKey3[1] = " and a.Date >= ";
                auxKey3[2] = "@begindate";
                auxKey3[3] = " and a.Date <= ";
                auxKey3[4] = "@enddate";
                auxKey3[5] = "";
                depotnameWhere = string.Concat(auxKey3);
            }
            // When zero is null or empty, only rows with a non-blank d.Remark are kept. Any
            // non-empty zero drops this filter.
            if (string.IsNullOrEmpty(zero))
            {
                whereString += " and ISNULL(d.Remark,'')<>'' ";
            }

            // All four parameters are always created, even when their fragments are empty, and the
            // same array is handed to both queries below.
            SqlParameter[] ps = { new SqlParameter("@btypeid", btypeid), new SqlParameter("@etypeid", etypeid), new SqlParameter("@begindate", begindate), new SqlParameter("@enddate", enddate) };
            DbHelperSQL newdb = new DbHelperSQL(Connection.Constr(), DBName);
            // Placeholder map: {0} is btypenameWhere in the b branch, {2} is etypenameWhere in the
            // e branch, {1} is depotnameWhere in the d branch, and {3} and {4} filter the combined
            // rows. The two t_request joins mark a customer '是' when a matching request from the
            // last 30 days exists, and '否' otherwise. The outer string.Format has no arguments, so
            // it only passes the text through, which requires the fragments to contain no braces.
            string strWhere = string.Format(string.Format(
                        @"     SELECT item.ItemID AS 行号,item.CustomerID AS 客户编号,item.CustomerName AS 客户多级目录名称,item.CustomerNumber AS 客户编码,item.KDBillNumber AS 金蝶客户编码,item.Name AS 客户名称,
									item.Linkman AS 联系人,item.PhoneNumber AS 联系人电话,item.Principal AS 负责人,item.RecommendTel AS 推荐人电话,item.SignedDate AS 签约时间,
                                    item.GPSLiveDate AS GPS到期时间,item.Name AS 客户简称,item.CompanyAddress AS 客户地址,item.Mobile AS 移动电话,item.Remark AS 客户备注,
                                    item.Enable AS 使用状态 ,item.ImgUrl AS 客户图片路径,'http://127.0.0.1:8484/' + ImgUrl AS ImgPath, 
                                    (CASE WHEN ISNULL(request.company,0) >0 THEN '是' ELSE '否' END) AS POS已安装,
                                     (CASE WHEN ISNULL(request2.company,0) >0 THEN '是' ELSE '否' END) AS 外卖已产品 FROM (
                                    SELECT 0 AS ItemID, b.Id AS CustomerID, wholeName 客户多级目录名称,b.Number AS CustomerNumber,c.Number AS KDBillNumber, b.Name AS Name,
                                    b.Linkman,b.PhoneNumber,Principal,b.RecommendTel,b.SignedDate,b.GPSLiveDate,
                                    ShortName,b.CompanyAddress,b.Mobile,b.Remark,Enable ,b.KDBillNumber AS KDNumber,SellAreaName AS SellAreaName,ImgUrl
                                    FROM dbo.t_Customer AS b
                                  inner join dbo.t_KDCustomer c on b.ID=c.CustomerID  
                                  LEFT JOIN 
							            (
										SELECT distinct(RelationName),RelationCompanyID,RelationCompanyNumber,Date as IssueTime from v_Company where id!=RelationCompanyID
										)  AS CC ON b.id=CC.RelationCompanyID
                          where   1=1  
                                    {0}
                                    union all 
                                    SELECT 0 AS ItemID, e.Id AS CustomerID, wholeName 客户多级目录名称,e.Number AS CustomerNumber 客户编码,c.Number AS KDBillNumber, e.Name AS Name,
                                    e.Linkman,e.PhoneNumber,Principal,e.RecommendTel,e.SignedDate,e.GPSLiveDate,
                                    ShortName,e.CompanyAddress,e.Mobile,e.Remark,Enable,e.KDBillNumber AS KDNumber,SellAreaName AS SellAreaName,ImgUrl
                                    FROM dbo.t_Customer AS e
                                      left join dbo.t_KDCustomer c on e.ID=c.CustomerID 
                                    LEFT JOIN 
							            (
										SELECT distinct(RelationName),RelationCompanyID,RelationCompanyNumber,Date as IssueTime from v_Company where id!=RelationCompanyID
										)  AS CC ON e.id=CC.RelationCompanyID
                          where    1=1
                                     {2}
                                     union all 
                                     SELECT 0 AS ItemID, d.Id AS CustomerID, wholeName 客户多级目录名称,d.Number AS CustomerNumber 客户编码,c.Number AS KDBillNumber, d.Name AS Name,
                                    d.Linkman,d.PhoneNumber,Principal,d.RecommendTel,d.SignedDate,d.GPSLiveDate,
                                    ShortName,d.CompanyAddress,d.Mobile,d.Remark,Enable,d.KDBillNumber AS KDNumber,SellAreaName AS SellAreaName,ImgUrl
                                    FROM dbo.t_Customer AS d
                                      left join dbo.t_KDCustomer c on d.ID=c.CustomerID 
                                    LEFT JOIN 
							            (
										SELECT distinct(RelationName),RelationCompanyID,RelationCompanyNumber,Date as IssueTime from v_Company where id!=RelationCompanyID
										)  AS CC ON d.id=CC.RelationCompanyID
                          where 1=1
                                     {1}
                                    ) item
                                    left join (select company from t_request where   FStdProductID=1127 and FRequestTime>=getdate()-30)    request on request.company=item.CustomerID
                                     left join (select company from t_request where  FStdProductID  in (71283257,71283242) and FRequestTime>=getdate()-30)    request2 on request2.company=item.CustomerID
									
                                     where 1=1
                                    {3} {4} 
                                      order by item.Name",
                        btypenameWhere, depotnameWhere, etypenameWhere, gyWhere, whereString), new object[0]);
            // count is the number of rows in the first query's full result, not a COUNT(*), so the
            // whole set is read once just to size it.
            count = newdb.Query(strWhere, ps).Tables[0].Rows.Count;
            DbHelperSQL newdb2 = new DbHelperSQL(Connection.Constr(), DBName);
            // The listing repeats the union without the t_request joins and without the ImgPath
            // and flag columns. Placeholders map {1} to the b branch, {3} to e, {2} to d, {4} to
            // gyWhere and {10} to whereString, so the argument positions must stay in step with
            // the text.
            string sql = string.Format(
"     SELECT item.ItemID AS 行号,item.CustomerID AS 客户编号,item.CustomerName AS 客户多级目录名称,item.CustomerNumber AS 客户编码,item.KDBillNumber AS 金蝶客户编码,item.Name AS 客户名称,item.Linkman AS 联系人,item.PhoneNumber AS 联系人电话,item.Principal AS 负责人,item.RecommendTel AS 推荐人电话,item.SignedDate AS 签约时间,item.GPSLiveDate AS GPS到期时间,item.Name AS 客户简称,item.CompanyAddress AS 客户地址,item.Mobile AS 移动电话,item.Remark AS 客户备注,item.ImgUrl AS 客户图片路径 FROM (SELECT 0 AS ItemID, b.Id AS CustomerID, wholeName 客户多级目录名称,b.Number AS CustomerNumber,c.Number AS KDBillNumber, b.Name AS Name,b.Linkman,b.PhoneNumber,Principal,b.RecommendTel,b.SignedDate,b.GPSLiveDate,ShortName,b.CompanyAddress,b.Mobile,b.Remark,Enable ,b.KDBillNumber AS KDNumber,SellAreaName AS SellAreaName,ImgUrl FROM dbo.t_Customer AS b left join dbo.t_KDCustomer c on b.ID=c.CustomerID  LEFT JOIN (SELECT distinct(RelationName),RelationCompanyID,RelationCompanyNumber,Date as IssueTime from v_Company where id!=RelationCompanyID)  AS CC ON b.id=CC.RelationCompanyID where    1=1     {1}  union all  SELECT 0 AS ItemID, e.Id AS CustomerID, wholeName 客户多级目录名称,e.Number AS CustomerNumber 客户编码,c.Number AS KDBillNumber, e.Name AS Name,e.Linkman,e.PhoneNumber,Principal,e.RecommendTel,e.SignedDate,e.GPSLiveDate,ShortName,e.CompanyAddress,e.Mobile,e.Remark,Enable,e.KDBillNumber AS KDNumber,SellAreaName AS SellAreaName,ImgUrl FROM dbo.t_Customer AS e left join dbo.t_KDCustomer c on e.ID=c.CustomerID LEFT JOIN (SELECT distinct(RelationName),RelationCompanyID,RelationCompanyNumber,Date as IssueTime from v_Company where id!=RelationCompanyID)  AS CC ON e.id=CC.RelationCompanyID where    1=1     {3}        union all  SELECT 0 AS ItemID, d.Id AS CustomerID, wholeName 客户多级目录名称,d.Number AS CustomerNumber 客户编码,c.Number AS KDBillNumber, d.Name AS Name,d.Linkman,d.PhoneNumber,Principal,d.RecommendTel,d.SignedDate,d.GPSLiveDate,ShortName,d.CompanyAddress,d.Mobile,d.Remark,Enable,d.KDBillNumber AS KDNumber,SellAreaName AS SellAreaName,ImgUrl FROM dbo.t_Customer AS d left join dbo.t_KDCustomer c on d.ID=c.CustomerID LEFT JOIN (SELECT distinct(RelationName),RelationCompanyID,RelationCompanyNumber,Date as IssueTime from v_Company where id!=RelationCompanyID)  AS CC ON d.id=CC.RelationCompanyID where 1=1     {2} ) item where 1=1 {4} {10} order by item.Name",
                            pagesize, btypenameWhere, depotnameWhere, etypenameWhere, gyWhere, page, btypenameWhere, depotnameWhere, etypenameWhere, gyWhere, whereString);


            // Only the first table is returned, and the caller gets the total through count.
            return newdb2.Query(sql, ps).Tables[0];
        }

        /// <summary>
        /// 修改高级客服回访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="etypeid"></param>
        /// <param name="name"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append(@"update  dbo.t_senior_PrincipalCallPlanning set " + etypeid + "" + name + "" + date + "'" + date + "' where id=" + billid + "");

            // The method returns whatever ExecuteSql reports for the statement, unchanged.
            return new DbHelperSQL(Connection.Constr(), DBName).ExecuteSql(str.ToString());
        }

        /// <summary>
        /// 根据客户ID查找对应的大客户资料
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // The statement is "select " followed directly by billid and then customerid, so
            // together the two arguments must form the rest of a complete query.
            str.Append(@"select  " + billid + "" + customerid + "");
            return new DbHelperSQL(Connection.Constr(), DBName).Query(str.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取楼栋列表
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns></returns>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string where, string DBName)
        {
            // With no search term strwhere stays empty, so the count and the page both cover every
            // row that has contract text or contract images.
            StringBuilder strwhere = new StringBuilder(@"");
            if (!string.IsNullOrEmpty(where))
            {
                // The term is bound as @where and wrapped in % on the SQL side, which gives a
                // contains match. The fragment starts with "and" because it follows the fixed
                // WHERE condition.
                strwhere.Append(@"and bulidingName like '%' + @where + '%'");
            }


            // The same parameter array serves both the count query and the page query.
            SqlParameter[] ps = { new SqlParameter("@where", where) };
            string strWherecount = @"	select count(*)  from t_Customer where (ISNULL(UsingContractText,'')!='' or ISNULL(UsingContractImages,'')!='' )  " + strwhere;

            // GetSingle's result is unboxed straight to int, which matches the int that count(*)
            // produces.
            count = (int)new DbHelperSQL(Connection.Constr(), DBName).GetSingle(strWherecount, ps);

            // strSql2 is the same StringBuilder instance as strSql, so the Append through strSql2
            // fills strSql.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql2 = strSql;
            // Paging takes the next pagesize rows by id after excluding the first
            // pagesize*(page-1) ids. For example, page 3 with pagesize 10 selects TOP 10 rows
            // whose id is not among the first TOP (10*(3-1)) = 20 ids. Page 1 excludes TOP (10*0)
            // = 0 ids.
            string[] auxKey5 = new string[9];
            auxKey5[0] = @"select TOP ";
            auxKey5[1] = pagesize.ToString().Trim();
            // 归属客户 joins the names of matching v_btypelode customers into one string using FOR XML
            // PATH. STUFF is called with length 0 and removes nothing, so the result keeps its
            // leading ", ".
            auxKey5[2] = @" id,name,ImgUrl,UsingContractText,UsingContractImages,
 (STUFF((SELECT ', ' + CustomerName  FROM [dbo].[v_btypelode] WHERE LodeID =[t_Customer].id and  IsDelivery=1 and  ISNULL(CustomerStatus,'')!='标记垃圾'
	ORDER BY id asc 	FOR XML PATH(''))	, 1, 0, '')) AS 归属客户
              from [t_Customer]   WHERE (ISNULL(UsingContractText,'')!=''  OR ISNULL(UsingContractImages,'') !='')  ";
            auxKey5[3] = strwhere.ToString();
            auxKey5[4] = @" AND id NOT IN (
        SELECT TOP (" + pagesize + "*(";
            auxKey5[5] = page.ToString();
            auxKey5[6] = @"-1)) id FROM [t_Customer] WHERE (ISNULL(UsingContractText,'')!='' OR ISNULL(UsingContractImages,'')!='')  ";
            // The search filter is repeated in the subquery so the skipped ids come from the same
            // filtered set as the page.
            auxKey5[7] = strwhere.ToString();
            auxKey5[8] = @" ORDER BY id ASC
        ) ORDER BY id ASC";
            string[] auxKey = auxKey5;
            // Format has no arguments here, so the text is used as built. The search term stays a
            // parameter and never enters the text.
            strSql2.Append(string.Format(string.Concat(auxKey), new object[0]));
            return new DbHelperSQL(Connection.Constr(), DBName).Query(strSql.ToString(), ps).Tables[0];



        }


        /// <summary>
        /// 根据查询条件获取对应的客户和楼栋
        /// </summary>
        /// <param name="lodeid">楼栋ID</param>
        /// <param name="where">查询条件</param>
        /// <returns></returns>
        public override DataTable GetCusByLodeList(string lodeid, string where, string DBName)
        {
            // Single quotes in the term are doubled, so "a'b" becomes "a''b". The whole fragment
            // is passed to the procedure as a parameter value, not spliced into this statement.
            string wheregl = "";
            if (!string.IsNullOrEmpty(where))
            {
                wheregl = @"and c.Name like '%" + where.Replace("'", "''") + "%'";
            }
            DbHelperSQL newdb = new DbHelperSQL(Connection.Constr(), DBName);
            string[] auxKey6 = {
                "exec [proc_btypelode] "
                , "@lodeid"
                , ",@wheregl"
            };
            // The result is "exec [proc_btypelode] @lodeid,@wheregl", which passes both values to
            // the procedure by position.
            string strSql = string.Concat(auxKey6);
            return newdb.Query(strSql, new SqlParameter("@lodeid", lodeid), new SqlParameter("@wheregl", wheregl)).Tables[0];


        }

    }

}
