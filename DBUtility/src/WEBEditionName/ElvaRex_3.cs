/*
 * Reads promotion-rule data from a SQL Server database chosen by DBName. Five methods each take
 * one BillNumberID and fetch the rows tied to it: the rule header, with Chinese column aliases and
 * status codes turned into labels, and the linked products, members, stores and personnel, each
 * joined to its master table for names and numbers. Two selector methods page through personnel or
 * product master data with an optional keyword. They first set count to the total number of
 * matching rows, then return one page. Each method builds its own DbHelperSQL from DBName and
 * returns the first table of its query result.
 */
using System;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName { internal partial class ElvaRex_3 : BaseWEBEditionName
    { 
	/// <summary>
        /// 获取规则表头
        /// </summary>
        public override System.Data.DataTable GetPromoRule_List(string BillNumberID, string DBName)
        {
            // The connection string is looked up from DBName on every call, so each call can
            // target a different database.
            DbHelperSQL dbHelperSQL = new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName));
            // The CASE expressions map ActCheckState 0/1/2 to returned, approved and initial
            // labels, and ActFlag 0/1 to enabled and disabled. Any other code comes back as NULL.
            // Callers that read columns by name must use the Chinese aliases.
            string strSql = @"select rul.BillNumberID AS id,rul.RuleDate as '日期',rul.BillMaker as '制单人',rul.BillReviewer as '审核人',rul.RuleENName as '规则名EN',rul.RuleName as '规则名CN',
                            rul.Operator as '操作人',rul.startTime as '操作时间',rul.CheckState as '审核标识',rul.Flag as '删除标识',rul.Remark as '备注',rul.RuleType as '规则类型',case rul.ActCheckState when 0 then '退回' when 1 then '审核通过' when 2 then '初始' end as '活动审核状态',case rul.ActFlag when 0 then '启用' when 1 then '禁用' end as '活动启用状态',rul.RuleBeginDate as '规则开始时间',rul.RuleEndDate as '规则结束时间',rul.RuleRemark as '规则备注'
                            from dbo.tb_PromoRule AS rul where rul.BillNumberID =@BillNumberID";
            // BillNumberID is sent as a parameter rather than pasted into the SQL text, and the
            // same pattern is used by the other list queries.
            SqlParameter[] para = new SqlParameter[]
            {
              new SqlParameter("@BillNumberID",BillNumberID)
            };
            return dbHelperSQL.Query(strSql, para).Tables[0];
        }
        
	/// <summary>
        /// 获取商品列表数据
        /// </summary>
        public override System.Data.DataTable GetPromoRulePtype(string BillNumberID, string DBName)
        {
            // string.Format gets an empty argument array, so this brace-free text comes out as it
            // is. The inner join drops promo rows whose ptype_id has no match in tb_Product_Type.
            string sSql = string.Format(@"select ptp.id,ptp.BillNumberID,ptp.ptype_id,b.ptype_name,b.ptype_number,ptp.effe_date AS '有效开始日期' ,ptp.fail_date AS '有效截止日期'
                            from dbo.tb_Promo_Ptype AS ptp
                            join dbo.tb_Product_Type AS b ON b.ptype_id = ptp.ptype_id
                            where ptp.BillNumberID =@BillNumberID", new object[0]);
            DbHelperSQL dbHelperSQL = new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName));
            string strSql = sSql;
            SqlParameter[] para = new SqlParameter[]
            {
              new SqlParameter("@BillNumberID",BillNumberID)
            };
            return dbHelperSQL.Query(strSql, para).Tables[0];
        }
        
	/// <summary>
        /// 获取会员列表数据
        /// </summary>
        public override System.Data.DataTable GetPromoRuleBtype(string BillNumberID, string DBName)
        {
            DbHelperSQL dbHelperSQL = new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName));
            // The inner join keeps only member rows whose btype_id exists in tb_Bill_Source, which
            // supplies BType_Name and BType_Number.
            string strSql = @"select btp.id,btp.BillNumberID,btp.btype_id,b.BType_Name,b.BType_Number,btp.effe_date AS '有效开始日期' ,btp.fail_date AS '有效截止日期'
                            from dbo.tb_Promo_Btype AS btp
                            join dbo.tb_Bill_Source AS b ON b.BType_ID = btp.btype_id
                            where btp.BillNumberID =@BillNumberID";
            SqlParameter[] para = new SqlParameter[]
            {
              new SqlParameter("@BillNumberID",BillNumberID)
            };
            return dbHelperSQL.Query(strSql, para).Tables[0];
        }
        
        /// <summary>
        /// 获取门店列表数据
        /// </summary>
        public override System.Data.DataTable GetPromoRuleStock(string BillNumberID, string DBName)
        {
            DbHelperSQL dbHelperSQL = new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName));
            // Store rows without a matching Stock_ID in tb_Stock are left out by the inner join.
            string strSql = @"select stock.id,stock.BillNumberID,stock.Stock_ID,b.Stock_Name,b.Stock_Number,stock.effe_date AS '有效开始日期' ,stock.fail_date AS '有效截止日期'
                            from dbo.tb_Promo_Stock AS stock
                            join dbo.tb_Stock AS b ON b.Stock_ID = stock.Stock_ID
                            where stock.BillNumberID = @BillNumberID";
            SqlParameter[] para = new SqlParameter[]
            {
              new SqlParameter("@BillNumberID",BillNumberID)
            };
            return dbHelperSQL.Query(strSql, para).Tables[0];
        }
        
	/// <summary>
        /// 获取人员列表数据
        /// </summary>
        public override System.Data.DataTable GetPromoRuleEmployee(string BillNumberID, string DBName)
        {
            DbHelperSQL dbHelperSQL = new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName));
            // Person_Name and Person_Number come from tb_Personnel, and rows without a matching
            // person are dropped.
            string strSql = @"select emp.id,emp.BillNumberID,emp.Person_Id,b.Person_Name,b.Person_Number,emp.effe_date AS '有效开始日期' ,emp.fail_date AS '有效截止日期'
                            from dbo.tb_Promo_Employee AS emp
                            join dbo.tb_Personnel AS b ON b.Person_ID = emp.Person_id
                            where emp.BillNumberID = @BillNumberID";
            SqlParameter[] para = new SqlParameter[]
            {
              new SqlParameter("@BillNumberID",BillNumberID)
            };
            return dbHelperSQL.Query(strSql, para).Tables[0];
        }
         /// <summary>
        /// 员工会查询
        /// </summary>
        public override System.Data.DataTable GetBelratorEmployeeTable(Model.Web_Query.BelratorSelector model, ref int count, string DBName)
        {
            string where = "";
            SqlParameter[] inputParam = new SqlParameter[3];
            //会员账号
            inputParam[0] = new SqlParameter("@Peper_Number", !string.IsNullOrEmpty(model.Peper_Number) ? model.Peper_Number : null);
            //会员名称
            inputParam[1] = new SqlParameter("@Like_Number", !string.IsNullOrEmpty(model.Peper_Name_V2) ? "%" + model.Peper_Name_V2.Trim() + "%" : "");
            // Both LIKE parameters carry the same trimmed pattern. For example, " ab " becomes
            // "%ab%", so a row matches when the text appears anywhere in either the number or the
            // name.
            inputParam[2] = new SqlParameter("@Like_Name", !string.IsNullOrEmpty(model.Peper_Name_V2) ? "%" + model.Peper_Name_V2.Trim() + "%" : "");
            where += @" where (joindata.Person_Number like @Like_Number or joindata.Person_Name like @Like_Name)";
            // With no keyword the filter becomes " where 1=1". This keeps the " and ... not in"
            // text appended below valid SQL, and no row is filtered out.
            if (string.IsNullOrEmpty(model.Peper_Name_V2))
            {
                where = " where 1=1";
            }
            // The count uses the same CTE and filter as the page query, so it matches the total
            // the pages are drawn from. isnull turns NULL numbers and names into '', so they
            // compare as empty strings.
            count = Convert.ToInt32(new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName)).Query(@" WITH joindata AS(select a.Person_ID, isnull(a.Person_Number, '')as Person_Number, isnull(a.Person_Name, '')as Person_Name
							 from dbo.tb_Personnel a 
						 )
						select Count(1)  from joindata " + where, inputParam).Tables[0].Rows[0][0]);
            DbHelperSQL dbHelperSQL = new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName));
            // Paging uses TOP with NOT IN. It returns page_size rows whose Person_ID is not among
            // the first page_start ids in Person_ID order. For example, size 20 and start 40 give
            // rows 41–60. page_start is a row offset, not a page number, and with 0 the subquery
            // is empty, so the first page comes back. The filter is applied both outside and
            // inside the subquery.
            string SqlStr = string.Concat(new string[]
            {
                @" WITH joindata AS(select a.Person_ID, isnull(a.Person_Number, '')as Person_Number, isnull(a.Person_Name, '')as Person_Name
							 from dbo.tb_Personnel a 
						 )
						select top ",
                model.page_size.ToString(),
                " * from joindata",
                where,
                " and joindata.Person_ID not in (select top ",
                model.page_start.ToString(),
                " joindata.Person_ID from joindata",
                where,
                " order by joindata.Person_ID) order by joindata.Person_ID"
            });
            // The same parameter array serves the count query and this page query.
            return dbHelperSQL.Query(SqlStr, inputParam).Tables[0];
        }
        /// <summary>
        /// 商品会查询
        /// </summary>
        public override System.Data.DataTable GetBelratorStockTable(Model.Web_Query.BelratorSelector model, ref int count, string DBName)
        {
            // The structure matches the personnel selector, but it searches tb_Product_Type by
            // ptype_number and ptype_name.
            string where = "";
            SqlParameter[] inputParam = new SqlParameter[3];
            //会员账号
            inputParam[0] = new SqlParameter("@Peper_Number", !string.IsNullOrEmpty(model.Peper_Number) ? model.Peper_Number : null);
            //会员名称
            inputParam[1] = new SqlParameter("@Like_Number", !string.IsNullOrEmpty(model.Peper_Name_V2) ? "%" + model.Peper_Name_V2.Trim() + "%" : "");
            inputParam[2] = new SqlParameter("@Like_Name", !string.IsNullOrEmpty(model.Peper_Name_V2) ? "%" + model.Peper_Name_V2.Trim() + "%" : "");
            where += @" where (joindata.ptype_number like @Like_Number or joindata.ptype_name like @Like_Name)";
            // With no keyword the filter becomes " where 1=1", so the appended " and" clause still
            // parses and all products are counted.
            if (string.IsNullOrEmpty(model.Peper_Name_V2))
            {
                where = " where 1=1";
            }
            // The count runs on the same filtered CTE, so count agrees with the rows available for
            // paging.
            count = Convert.ToInt32(new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName)).Query(@" WITH joindata AS(select a.ptype_id, isnull(a.ptype_number, '')as ptype_number, isnull(a.ptype_name, '')as ptype_name
							 from dbo.tb_Product_Type a
						 )
						select Count(1)  from joindata " + where, inputParam).Tables[0].Rows[0][0]);
            DbHelperSQL dbHelperSQL = new DbHelperSQL(DbHelperSQL.GetDBConnectionString(DBName));
            // Pages are ordered and skipped by ptype_id: the first page_start ids are excluded,
            // then the next page_size rows are taken.
            string SqlStr = string.Concat(new string[]
            {
                @" WITH joindata AS(select a.ptype_id, isnull(a.ptype_number, '')as ptype_number, isnull(a.ptype_name, '')as ptype_name
							 from dbo.tb_Product_Type a
						 )
						select top ",
                model.page_size.ToString(),
                " * from joindata",
                where,
                " and joindata.ptype_id not in (select top ",
                model.page_start.ToString(),
                " joindata.ptype_id from joindata",
                where,
                " order by joindata.ptype_id) order by joindata.ptype_id"
            });
            return dbHelperSQL.Query(SqlStr, inputParam).Tables[0];
        }
    }}
