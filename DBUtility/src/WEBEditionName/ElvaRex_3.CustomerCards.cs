/*
 * Customer, customer-card, table-setting and company-photo data is read from the SQL Server
 * database picked by the DBName argument, overriding the base edition's queries for this edition.
 * Each method builds its SQL text by hand, doubling single quotes in caller values so they stay
 * inside string literals, and runs it through DbHelperSQL on a fresh DbContext. Paged queries
 * number rows with ROW_NUMBER and keep rows (page - 1) * pageSize + 1 through page * pageSize,
 * handing the total back through the ref count parameter. TabSetMove is the only method here that
 * updates data.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERp3 II版本 98_3客户号特殊功能
    /// </summary>
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 客户数据
        /// </summary>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count,string DBName)
        {
            string sqlWhere = "";
            // A non-empty loginId other than "admin" limits results to customers whose deputyid
            // equals it, while "admin" or an empty loginId sees every customer.
            if (!string.IsNullOrEmpty(loginId) && loginId + "" != "admin")
            {
                sqlWhere += @" AND tb_customer.deputyid = '"+loginId.Replace("'", "''")+"'";
            }
            if (!string.IsNullOrEmpty(cusname))
            {            
               // Name and number filters are partial matches, so "12" finds any customer number
               // containing 12.
               sqlWhere += @" AND tb_Customer.FullName like '%" + cusname.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(nub))
            {                
                sqlWhere += @" AND tb_Customer.BTypeNub like '%"+nub.Replace("'", "''")+"%'";
            }
         
            // The RIGHT OUTER JOIN keeps customers with no kind row, whose BNid is then null.
            // CusOK is '√' when Tb_Customer_gs has a row with the same BTypeId and BasicName, else
            // ''. The extra filters land inside the parenthesis after the BType list, so all
            // conditions are ANDed.
            string ok = @"SELECT BNid,BTypeId,ActionDate,tb_Customer.FullName AS BTypeName,tb_Customer.BTypeNub,KindFullName,tb_Employee.emp_name AS EmpName
                        ,tb_Customer.State,ISNULL(tb_RthisInformation.IsPutInFiles,0) AS IsPutInFiles,ISNULL((SELECT '√' FROM Tb_Customer_gs WHERE Tb_Customer_gs.BTypeId=tb_Customer.BTypeId AND Tb_Customer_gs.BasicName=tb_Customer.BasicName),'')  AS CusOK
                        FROM dbo.tb_Customer_KindTable INNER JOIN 
                        dbo.tb_KindTable ON tb_Customer_KindTable.KindNo = dbo.tb_KindTable.Nub INNER JOIN 
                        dbo.Tb_Employee ON tb_Customer_KindTable.Tb_EmployeeID = Tb_Employee.Emp_Id RIGHT OUTER JOIN 
                        dbo.tb_Customer ON Tb_Customer_KindTable.BNid = dbo.tb_Customer.BTypeId
					LEFT JOIN	
					 tb_RthisInformation ON tb_RthisInformation.BillInformationtID=tb_Customer.BTypeID WHERE FinalWasteCustom=0 AND (BType in('12','14','36','39','40')" + sqlWhere + ")";
            // For page 3 and pageSize 20 this keeps rows 41 to 60, ordered by BNid. A page of 0 or
            // below gives a range below 1 and so no rows.
            string pageStr = string.Format(@"SELECT * FROM (SELECT ROW_NUMBER()OVER(ORDER BY BNid) AS rowid,* FROM ({0})AS t) AS x WHERE rowid BETWEEN {1} AND {2}", ok, (page - 1) * pageSize + 1, page * pageSize);

            DataTable dt = DbHelperSQL.Query(new DbContext().GetContext(DBName),pageStr).Tables[0];
            // The total is a second, unpaged run of the same query, so count covers every matching
            // row, not just this page.
            count = Convert.ToInt32(DbHelperSQL.Query(new DbContext().GetContext(DBName), string.Format(@"SELECT COUNT(1) FROM ({0}) AS t ",ok)).Tables[0].Rows[0][0]);
            return dt;
           
          
        }
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count,string DBName)
        {
            DataTable dt = new DataTable();
            string filter = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                // Card number and operator are partial matches, while the dates are inclusive
                // bounds compared with ActionDate.
                filter = string.Format("{0} AND BTypeId like '%{1}%'", filter, btypeid.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                filter = string.Format("{0} AND Operator like '%{1}%'", filter, loginid.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                filter = string.Format("{0} AND ActionDate >= '{1}'",filter,begindate.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                filter = string.Format("{0} AND ActionDate <= '{1}'", filter, enddate.Replace("'", "''"));
            }
          

            using (var context = new DbContext().GetContext(DBName))
            {
                DataTable[] ds;
                string ok = string.Empty;
                // One batch returns two result sets, the page of cards newest BNkdID first with
                // the operator's employee name, then the count of all cards under the same filter.
                ok = string.Format(@" select * from (select row_number() over(order by BNkdID desc) rowid,tukanInfo.*,Employee.EMP_NAME from 
(SELECT [BNkdID],[BTypeId],[ActionDate],[Operator],[BNkdName] FROM [tb_BNkd] where 1=1 {0}) as tukanInfo left join Tb_Employee as Employee on  tukanInfo.Operator = Employee.Emp_Id)t
where t.rowid between {1} and {2}
 select count(1) from [tb_BNkd] where 1=1 {0}", filter, (page - 1) * pageSize + 1, (page * pageSize));
                ds = DbHelperSQL.Query(context,ok).Tables.Cast<DataTable>().ToArray();
                // With fewer than two result sets, an empty table comes back and count is left as
                // the caller passed it.
                if(ds.Count()>1)
                {
                    dt = ds[0];
                    count = Convert.ToInt32(ds[1].Rows[0][0]);
                }
            }
            
            return dt;
        }
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder filter = new StringBuilder();
            string filterRep = "";
            string selectStr = @"SELECT '{0}' AS BasicName";
            filterRep = Convert.ToString(DbHelperSQL.GetSingle(new DbContext().GetContext(DBName), selectStr, 0));
            if (filterRep == "1")
            {
                filter = new StringBuilder();
                filter.Append(" UNION ALL ");
                DbHelperSQL.ExecuteSql(new DbContext().GetContext(DBName), filter.ToString());
            }
            filter = new StringBuilder();
            filter.Append(" \n ");
            filter.Append(" SELECT \n ");
            filter.Append(" 国家 AS '国家'\n ");
            filter.Append(" ,省名 AS '省份名'\n ");
            filter.Append(" ,简称 AS '省份简称' \n ");
            DbHelperSQL.ExecuteSql(new DbContext().GetContext(DBName), filter.ToString());
            string sqlWhere = " SELECT * FROM tb_BNkd WHERE " + contion;
            DbHelperSQL.ExecuteSql(new DbContext().GetContext(DBName), sqlWhere);
            // Title rows are templates of Type 4 or 0 whose statu and DelMark are null or zero.
            string sql = @"SELECT DocumentTemplatetID, Name FROM dbo.tb_DocumentTemplate WHERE ISNULL(statu,0) = 0 AND Type IN (4,0) AND ISNULL(DelMark,0) = 0";

            dtTitle = DbHelperSQL.Query(new DbContext().GetContext(DBName),sql).Tables[0];

            filter = new StringBuilder();
            filter.Append(" ,市名 AS '市名' \n ");
            filter.Append(" ,区县名 AS '区县'\n ");
            filter.Append(" ,简称 AS '城市简称' \n ");
            filter.Append(" ,act FROM \n ");
            filter.Append(" ( \n ");
            filter.Append(" ) AS tukanInfo \n ");

            return DbHelperSQL.Query(new DbContext().GetContext(DBName),filter.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据表头ID查询一个表的全部重复数据
        /// </summary>
        public override DataTable GetDetails(string billnumberid,string DBName)
        {
            DataTable[] ds = new DataTable[5];
            DataTable dt = new DataTable();

            using (var context = new DbContext().GetContext(DBName))
            {
                // The stored procedure is called by name with BNkdid set to the header ID, and a
                // null ID is sent as an empty string.
                string sqlstr = string.Format(@"[CG_BTypeCardDataTable]  @BNkdid='{0}'", (billnumberid ?? "").Replace("'", "''"));

                ds = DbHelperSQL.Query(context, sqlstr).Tables.Cast<DataTable>().ToArray();
                // Only the second result set is returned; with fewer than two, an empty table
                // comes back.
                if(ds.Count()>1)
                {
                    dt = ds[1];
                }
            }
            
            return dt;

        }

        public override DataTable GetTableSet(string DBName)
        {
            // Because ISNULL turns a missing enable into 1, head rows with no tb_CommonData match
            // are dropped, leaving only rows whose enable is 0, in sortNub order.
            string sql = "SELECT ConID AS 编号 ,Headers AS 表头名,typename AS 表头类型名,tb_CommonData.*,FontName,FontStyle,FontSize from dbo.tb_CommonData_Head LEFT JOIN dbo.tb_CommonData ON tb_CommonData_Head.HeadID = tb_CommonData.ConID where ISNULL(tb_CommonData.enable,1) = 0 ORDER BY sortNub";
            DataTable dt = DbHelperSQL.Query(new DbContext().GetContext(DBName),sql).Tables[0];
            return dt;
        }

        public override DataTable GetTableSetAll(string DbName)
        {
            // The procedure runs with fixed arguments, so the result does not depend on the caller
            // beyond the database chosen, and only its first table is returned.
            string sqlstr = @"EXEC Up_Sp_Exec @在线用户='admin',@主程序=N'MainTainExplorer',@语言代号=N'简体中文',@编辑ID=N'0',@数据库操作ID=N'0',@区域ID=N'0'";
            return DbHelperSQL.Query(new DbContext().GetContext(DbName), sqlstr).Tables[0];
        }

        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // Any empty argument makes the move return false without touching the database.
            if(!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // Num gets sortNub Sort - 1 and Numon gets Sorton + 1; with Sort 5 and Sorton 4,
                // Num becomes 4 and Numon becomes 5. Sort or Sorton that is not an integer makes
                // Convert.ToInt32 throw before any SQL runs.
                string sqlstr = string.Format(@"UPDATE tb_CommonData SET sortNub = {0} WHERE ConID = '{1}' " + System.Environment.NewLine
                                + @" UPDATE tb_CommonData SET sortNub = {2} WHERE ConID = '{3}'",Convert.ToInt32(Sort) - 1,Num.Replace("'", "''"),Convert.ToInt32(Sorton) + 1,Numon.Replace("'", "''"));

                // True whenever ExecuteSql returns a value above zero for the two-statement batch.
                return DbHelperSQL.ExecuteSql(new DbContext().GetContext(DBName), sqlstr) > 0 ? true : false ;
            }
            return false;
        
        }


        /// <summary>
        /// 企业照片
        /// </summary>
        public override DataTable ImageViewShow(string Billid,string typeName,string DBName)
        {
            #region"文件传输"
            var typeStr = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                // The type name is a partial match, and an empty typeName adds no filter.
                typeStr = string.Format(@" AND tb_FileUpLoadRecord.TypeName like '%{0}%'", typeName.Replace("'", "''"));
            }

            // Only records for this bill with type 1 and upload type 企业照片 are returned; a null
            // Billid is matched as an empty string.
            string sqlstr = string.Format(@"SELECT * FROM dbo.tb_FileUpLoadRecord WHERE 1=1 AND UploadModuleID = '{0}' {1} AND type = 1 AND UploadType = '企业照片'"
                , (Billid ?? "").Replace("'", "''"), typeStr);
            #endregion

            DataTable dt = DbHelperSQL.Query(new DbContext().GetContext(DBName),sqlstr).Tables[0];
            return dt;
        }

    }
}
