/*
 * Answers two audit queries on the database named by model.dbname. The first is a filtered list of
 * t_bill rows showing each audit stage's flag, together with the user text dbo.uf_UserList7Type
 * returns for that flag. The second is a call to the getaudit_bill_qty_forphone procedure. The
 * list query splices request strings in after SqlSafe doubles their quotes, while the procedure
 * receives its values as SqlParameter objects.
 */
using System;
using System.Linq;
using System.Data;
using DBUtility.PhoneInterface;

using log4net;
using System.Data.Common;

using System.IO;
using Model;
using System.Data.SqlClient;
using Model.JsonClass;
using System.Net.Sockets;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 计价工作台账单-->审核进度查询
    /// </summary>
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public DataTable GetAuditProgress(GetApprovedRootObject model)
        {
            // Both bounds compare the yyyy-mm-dd text of end_date (style 120) and both are
            // inclusive. begin_date and end_date must therefore use the same form so that string
            // order matches date order. A null bound becomes an empty literal.
            string[] dbParameter = new string[5];
            dbParameter[0] = " and convert(varchar(10),b.end_date,120)>='";
            dbParameter[1] = SqlSafe(model.begin_date);
            dbParameter[2] = "' and convert(varchar(10),b.end_date,120)<='";
            dbParameter[3] = SqlSafe(model.end_date);
            dbParameter[4] = "' ";
            string where = string.Concat(dbParameter);
            string auditWhere = "";
            if (string.IsNullOrEmpty(model.bill_no) == false)
            {
                where = string.Concat(where, " and b.bill_no='", SqlSafe(model.bill_no), "'");
            }
            if (string.IsNullOrEmpty(model.project_name) == false)
            {
                where = string.Concat(where, " and b.project_name='", SqlSafe(model.project_name), "'");
            }
            if (string.IsNullOrEmpty(model.customer_name) == false)
            {
                where = string.Concat(where, " and b.customer_name='", SqlSafe(model.customer_name), "'");
            }
            if (string.IsNullOrEmpty(model.after_project_manager) == false)
            {
                where = string.Concat(where, " and b.l_UserId_1='", SqlSafe(model.after_project_manager), "'");
            }
            if (string.IsNullOrEmpty(model.sale_man) == false)
            {
                where = string.Concat(where, " and b.sale_man='", SqlSafe(model.sale_man), "'");
            }
            // The remark is matched anywhere inside b.remark, and % or _ in the value still act as
            // LIKE wildcards.
            if (string.IsNullOrEmpty(model.remark) == false)
            {
                where = string.Concat(where, " and b.remark like '%", SqlSafe(model.remark), "%'");
            }
            //状态(0未审核,1已审核)
            if (model.audit_state == "0")
            {
                // isnull counts a null is_pm as 0; an audit_state other than "0" or "1" adds no
                // audit filter.
                auditWhere = " and isnull(b.is_pm,0)=0";
            }
            else if (model.audit_state == "1")
            {
                auditWhere = " and isnull(b.is_pm,0)=1";
            }
            where = string.Concat(where, auditWhere);
            string rightWhere = "";
            // The user-rights clause from GetUserRightWhere on b.l_UserId_1 fills {0}, ahead of
            // the other filters in {1}.
            rightWhere = string.Concat(rightWhere, GetUserRightWhere(model.dbname, "t_bill", "b.l_UserId_1", model.userid));
            // Only the exact parameter value "true" restricts the list to the user's department.
            if (GetSysParameter(model.dbname, "PhoneBillByDept") == "true")
            {
                where = string.Concat(where, " and b.dept_id='", GetUserDeptId(model.dbname, model.userid), "'");
            }
            // where 1=1 lets every appended clause begin with " and".
            string sql = string.Format(@"select b.unid
                   ,b.end_date
                   ,isnull(is_test1,0) as is_test1
                   ,dbo.uf_UserList7Type(is_test1) as is_test1_user
                   ,isnull(is_test2,0) as is_test2
                   ,dbo.uf_UserList7Type(is_test2) as is_test2_user
                   ,isnull(is_approval1,0) as is_approval1
                   ,dbo.uf_UserList7Type(is_approval1) as is_approval1_user
                   ,isnull(is_approval2,0) as is_approval2
                   ,dbo.uf_UserList7Type(is_approval2) as is_approval2_user
                   ,isnull(is_pm,0) as is_pm
                   ,dbo.uf_UserList7Type(is_pm) as is_pm_user
                   ,isnull(is_approval3,0) as is_approval3
                   ,dbo.uf_UserList7Type(is_approval3) as is_approval3_user
                   ,(select top 1 u.UserName from l_UserInfo u where u.[key]=b.l_UserId_1) as after_project_manager
                   ,isnull(file_url,'') as file_url
                   from t_bill b 
                  where 1=1 {0}{1}", rightWhere, where);
            return new DbHelperFactory().Create(model.dbname).Query(sql).Tables[0];
        }

        private static string SqlSafe(string value)
        {
            // Null stays null, and string.Concat then treats it as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取审核单量
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetAuditBillQty(GetAuditBillQty model)
        {
            DataTable result = new DataTable();
            // b1 to b6 are always sent empty and is_login is always "1"; only unid,
            // after_project_manager, status, is_talrelia and flag come from the request.
            var _parameter = new IDataParameter[] { 
                new SqlParameter("@unid",model.unid),
                 new SqlParameter("@after_project_manager",model.after_project_manager),
                 new SqlParameter("@status",model.status),//状态(0提交,1测试,2审核,3付审,4生效,5通过,7撤销8作废)
                 new SqlParameter("@b1",""),
                 new SqlParameter("@b2",""),
                 new SqlParameter("@b3",""),
                 new SqlParameter("@is_talrelia",model.is_talrelia),
                 new SqlParameter("@flag",model.flag),//flag 不通过为2
                 new SqlParameter("@b4",""),
                 new SqlParameter("@b5",""),
                 new SqlParameter("@b6",""),
                 new SqlParameter("@is_login","1"),
            };
            return new DbHelperFactory().Create(model.dbname).RunProcedure("getaudit_bill_qty_forphone", _parameter, result);
        }
    }
}
